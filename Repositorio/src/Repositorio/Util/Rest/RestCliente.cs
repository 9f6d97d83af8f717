using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Repositorio.Util
{
    /// <summary>
    /// Cliente simples de serviços REST (HTTP) baseado em HttpWebRequest.
    /// </summary>
    public class RestCliente
    {
        #region Atributos
        private readonly string endPoint;
        private readonly HttpVerb metodo;
        private readonly string contentType;
        private readonly List<RestParametro> parametros = new List<RestParametro>();
        #endregion Atributos

        #region Propriedades
        /// <summary>
        /// Conteúdo enviado no corpo da requisição (POST), codificado em UTF-8.
        /// </summary>
        public string postDados { get; set; }
        #endregion Propriedades

        #region Construtores
        public RestCliente(string pEndPoint, HttpVerb pMetodo)
            : this(pEndPoint, pMetodo, "application/json", null)
        {
        }

        /// <param name="pEndPoint">Endereço completo da requisição, com a query string.</param>
        /// <param name="pMetodo">Método HTTP.</param>
        /// <param name="pContentType">Tipo do conteúdo enviado (e aceito, quando WebService).</param>
        /// <param name="pPostDados">Conteúdo do corpo da requisição; pode ser informado depois em postDados.</param>
        public RestCliente(string pEndPoint, HttpVerb pMetodo, string pContentType, string pPostDados)
        {
            endPoint = pEndPoint;
            metodo = pMetodo;
            // A null or empty content type falls back to JSON.
            contentType = (string.IsNullOrEmpty(pContentType) ? "application/json" : pContentType);
            postDados = pPostDados;
        }
        #endregion Construtores

        #region Métodos Públicos
        public void adicionaParametro(RestParametro pParametro)
        {
            if (pParametro != null)
            {
                parametros.Add(pParametro);
            }
        }

        /// <summary>
        /// Executa a requisição.
        /// </summary>
        /// <param name="pTipoClient">Web aceita qualquer retorno; WebService aceita somente o contentType.</param>
        /// <param name="pLancarExcecao">
        /// Quando não se obtém resposta alguma do servidor (endereço inválido, conexão recusada, tempo esgotado):
        /// true lança a exceção; false retorna null.
        /// </param>
        /// <param name="pProtocoloSeguranca">Protocolo de segurança (TLS) a habilitar para a requisição.</param>
        /// <returns>
        /// Sucesso com o corpo da resposta quando o servidor responde 2xx; Erro com código, descrição e corpo
        /// quando responde com outro código; null quando não houve resposta e pLancarExcecao é false.
        /// </returns>
        public RestRetorno MakeRequest(TipoClient pTipoClient, bool pLancarExcecao, SecurityProtocolType? pProtocoloSeguranca = null)
        {
            try
            {
                if (pProtocoloSeguranca.HasValue)
                {
                    // |= adds the protocol to the process-wide set and never removes one. It stays
                    // on for every later request in the program.
                    ServicePointManager.SecurityProtocol |= pProtocoloSeguranca.Value;
                }

                // endPoint is used exactly as given. Parameters become headers only, so any query
                // string must already be in it.
                HttpWebRequest _Requisicao = (HttpWebRequest)WebRequest.Create(endPoint);
                _Requisicao.Method = metodo.ToString();

                if (pTipoClient == TipoClient.Web)
                {
                    _Requisicao.Accept = "*/*";
                    _Requisicao.UserAgent = "Mozilla/5.0 (compatible; Repositorio.RestCliente)";
                }
                else
                {
                    // WebService sends no User-Agent, only the content type as Accept.
                    _Requisicao.Accept = contentType;
                }

                foreach (RestParametro _Parametro in parametros)
                {
                    if (_Parametro.tipo == TipoParametro.Cabecalho)
                    {
                        // A repeated name replaces the earlier value, so the last one wins.
                        // Restricted headers such as Content-Type, Accept or User-Agent throw
                        // ArgumentException here and fall into the last catch.
                        _Requisicao.Headers[_Parametro.nome] = _Parametro.valor ?? string.Empty;
                    }
                }

                // GET sends no body even when postDados is set.
                if (metodo == HttpVerb.POST)
                {
                    byte[] _Corpo = Encoding.UTF8.GetBytes(postDados ?? string.Empty);
                    _Requisicao.ContentType = contentType;
                    // ContentLength counts bytes, not characters: "ção" is 3 characters but 5
                    // bytes in UTF-8.
                    _Requisicao.ContentLength = _Corpo.Length;
                    using (Stream _Fluxo = _Requisicao.GetRequestStream())
                    {
                        _Fluxo.Write(_Corpo, 0, _Corpo.Length);
                    }
                }

                // HttpWebRequest throws WebException on error statuses, so reaching this point
                // means success.
                using (HttpWebResponse _Resposta = (HttpWebResponse)_Requisicao.GetResponse())
                {
                    return new RestRetorno
                    {
                        situacao = SituacaoRetorno.Sucesso,
                        descricaoRetorno = LerCorpo(_Resposta)
                    };
                }
            }
            catch (WebException _Excecao) when (_Excecao.Response is HttpWebResponse)
            {
                using (HttpWebResponse _Resposta = (HttpWebResponse)_Excecao.Response)
                {
                    return new RestRetorno
                    {
                        situacao = SituacaoRetorno.Erro,
                        descricaoRetorno = string.Format("{0} ({1}): {2}",
                                                         (int)_Resposta.StatusCode,
                                                         _Resposta.StatusDescription,
                                                         LerCorpo(_Resposta))
                    };
                }
            }
            catch (Exception)
            {
                if (pLancarExcecao)
                {
                    // throw; keeps the original stack trace.
                    throw;
                }

                return null;
            }
        }
        #endregion Métodos Públicos

        #region Métodos Privados
        private static string LerCorpo(HttpWebResponse pResposta)
        {
            // UTF-8 unless the Content-Type names a charset. "text/xml; charset="ISO-8859-1""
            // reads as Latin-1, and an unknown name falls back to UTF-8.
            Encoding _Codificacao = Encoding.UTF8;
            string _ContentType = pResposta.ContentType ?? string.Empty;
            int _Posicao = _ContentType.IndexOf("charset=", StringComparison.OrdinalIgnoreCase);
            if (_Posicao >= 0)
            {
                // 8 is the length of "charset=". Quotes and any following parameters are cut off.
                string _Charset = _ContentType.Substring(_Posicao + 8).Split(';')[0].Trim().Trim('"');
                try
                {
                    _Codificacao = Encoding.GetEncoding(_Charset);
                }
                catch (ArgumentException)
                {
                    _Codificacao = Encoding.UTF8;
                }
            }

            using (Stream _Fluxo = pResposta.GetResponseStream())
            using (StreamReader _Leitor = new StreamReader(_Fluxo, _Codificacao))
            {
                return _Leitor.ReadToEnd();
            }
        }
        #endregion Métodos Privados
    }
}
