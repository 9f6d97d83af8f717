using System;
using System.Web.Script.Serialization;
using Repositorio.Util;

namespace Repositorio.Services.TaltaRix.TelnetoIntegra
{
    /// <summary>
    /// Cliente do web service TelnetoIntegra (praxiointegra): envia os objetos em JSON por POST,
    /// com o token no cabeçalho Authorization (Bearer).
    /// </summary>
    public class TelnetoIntegra
    {
        #region Classes
        public class retornoRequestJSON
        {
            /// <summary>
            /// True quando não houve resposta ou o servidor respondeu com código diferente de 2xx.
            /// </summary>
            public bool erro { get; set; }

            /// <summary>
            /// O JSON respondido pelo servidor; em caso de erro, a mensagem do erro.
            /// </summary>
            public string jsonRetorno { get; set; }
        }
        #endregion Classes

        #region Construtores
        public TelnetoIntegra()
        {
        }
        #endregion Construtores

        #region Métodos Públicos
        /// <summary>
        /// Never throws: serialization, connection and server failures all come back in the result,
        /// with erro set.
        /// </summary>
        public retornoRequestJSON TransmitirTelnetoIntegra(string pUrl, string pToken, object pEnvio)
        {
            retornoRequestJSON _Retorno = new retornoRequestJSON();

            try
            {
                JavaScriptSerializer _Serializador = new JavaScriptSerializer();
                // The serializer's default length limit makes Serialize throw on large payloads;
                // int.MaxValue lifts it.
                _Serializador.MaxJsonLength = int.MaxValue;

                RestCliente _Cliente = new RestCliente(pUrl, HttpVerb.POST, "application/json; charset=utf-8", _Serializador.Serialize(pEnvio));
                _Cliente.adicionaParametro(new RestParametro { tipo = TipoParametro.Cabecalho, nome = "Authorization", valor = "Bearer " + pToken });

                RestRetorno _RestRetorno = _Cliente.MakeRequest(TipoClient.WebService, true);

                // Any situation other than Sucesso counts as an error, but descricaoRetorno is
                // still returned so the caller sees the server's text.
                _Retorno.erro = (_RestRetorno.situacao != SituacaoRetorno.Sucesso);
                _Retorno.jsonRetorno = _RestRetorno.descricaoRetorno;
            }
            catch (Exception _Excecao)
            {
                // Includes the URL so the message identifies which endpoint failed.
                _Retorno.erro = true;
                _Retorno.jsonRetorno = string.Format("Erro ao transmitir para {0}: {1}", pUrl, _Excecao.Message);
            }

            return _Retorno;
        }
        #endregion Métodos Públicos
    }
}
