// Apoio dos stand-ins SOAP dos web services EDIWS (namespace "DrateVio", document/literal, wrapped):
// lê a operação e os parâmetros do envelope recebido e monta o envelope de resposta ou de falha.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Stubs
{
    public static class SoapDrateVio
    {
        #region Atributos
        public const string Namespace = "DrateVio";
        private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        #endregion Atributos

        #region Métodos Públicos
        /// <summary>
        /// Lê o elemento do corpo do envelope: a operação e os parâmetros (nome local → texto).
        /// Responde a falha SOAP e retorna false quando o envelope não é de uma operação do namespace DrateVio.
        /// </summary>
        public static bool Ler(Requisicao pRequisicao, out string pOperacao, out Dictionary<string, string> pParametros)
        {
            pOperacao = null;
            pParametros = null;
            if (!pRequisicao.ExigirMetodo("POST"))
            {
                return false;
            }

            XElement _Operacao;
            try
            {
                _Operacao = XDocument.Parse(pRequisicao.corpo).Root.Element(soap + "Body").Elements().FirstOrDefault();
            }
            catch (Exception)
            {
                _Operacao = null;
            }

            if (_Operacao == null || _Operacao.Name.NamespaceName != Namespace)
            {
                Falha(pRequisicao, "soap:Client", "O corpo não traz uma operação do namespace DrateVio.");
                return false;
            }

            pOperacao = _Operacao.Name.LocalName;
            pParametros = _Operacao.Elements().ToDictionary(x => x.Name.LocalName, x => x.Value);
            return true;
        }

        /// <summary>
        /// Responde &lt;pOperacao&gt;Response/&lt;pOperacao&gt;Result com os campos na ordem dada (nulos omitidos).
        /// </summary>
        public static void Responder(Requisicao pRequisicao, string pOperacao, IEnumerable<KeyValuePair<string, object>> pCampos)
        {
            var _Xml = new StringBuilder();
            foreach (var _Campo in pCampos.Where(x => x.Value != null))
            {
                _Xml.AppendFormat("<{0}>{1}</{0}>", _Campo.Key, SecurityElement.Escape(Texto(_Campo.Value)));
            }
            ResponderXml(pRequisicao, pOperacao, _Xml.ToString());
        }

        /// <summary>Responde &lt;pOperacao&gt;Response/&lt;pOperacao&gt;Result com o XML já montado do resultado.</summary>
        public static void ResponderXml(Requisicao pRequisicao, string pOperacao, string pResultado)
        {
            pRequisicao.ResponderTexto(200, Envelope(string.Format("<{0}Response xmlns=\"{1}\"><{0}Result>{2}</{0}Result></{0}Response>", pOperacao, Namespace, pResultado)), "text/xml; charset=utf-8");
        }

        public static void Falha(Requisicao pRequisicao, string pCodigo, string pMensagem)
        {
            pRequisicao.ResponderTexto(500, Envelope(string.Format("<soap:Fault><faultcode>{0}</faultcode><faultstring>{1}</faultstring></soap:Fault>", pCodigo, SecurityElement.Escape(pMensagem))), "text/xml; charset=utf-8");
        }

        /// <summary>Pares nome, valor, nome, valor... na ordem em que vão ao XML.</summary>
        public static List<KeyValuePair<string, object>> Campos(params object[] pNomesValores)
        {
            var _Campos = new List<KeyValuePair<string, object>>();
            for (int _Indice = 0; _Indice + 1 < pNomesValores.Length; _Indice += 2)
            {
                _Campos.Add(new KeyValuePair<string, object>((string)pNomesValores[_Indice], pNomesValores[_Indice + 1]));
            }
            return _Campos;
        }

        public static int Int(Dictionary<string, string> pParametros, string pNome)
        {
            string _Valor;
            int _Numero;
            return (pParametros.TryGetValue(pNome, out _Valor) && int.TryParse(_Valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out _Numero) ? _Numero : 0);
        }

        public static long Long(Dictionary<string, string> pParametros, string pNome)
        {
            string _Valor;
            long _Numero;
            return (pParametros.TryGetValue(pNome, out _Valor) && long.TryParse(_Valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out _Numero) ? _Numero : 0);
        }

        public static string Texto(Dictionary<string, string> pParametros, string pNome)
        {
            string _Valor;
            return (pParametros.TryGetValue(pNome, out _Valor) ? _Valor.Trim() : string.Empty);
        }
        #endregion Métodos Públicos

        #region Métodos Privados
        private static string Envelope(string pCorpo)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + pCorpo + "</soap:Body></soap:Envelope>";
        }

        private static string Texto(object pValor)
        {
            if (pValor is bool)
            {
                return ((bool)pValor ? "true" : "false");
            }
            if (pValor is byte[])
            {
                return Convert.ToBase64String((byte[])pValor);
            }
            return Convert.ToString(pValor, CultureInfo.InvariantCulture);
        }
        #endregion Métodos Privados
    }
}
