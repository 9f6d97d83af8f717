// Stand-in (substituto) dos serviços SOAP da MultiCTe, CT-e (/multicte/CTe.svc) e MDF-e (/multicte/MDFe.svc), chamados
// por ConsultarImportarDocumento com ObterProtocolos(cnpj, token, dataInicial, dataFinal, serie) e ObterXML(cnpj, token,
// protocolos). Não é o serviço real: guarda em memória os documentos de cada CNPJ por data de emissão (POST _documentos
// com {cnpj, token, data: "dd/MM/yyyy", tipo: "CTe"|"Autorizacao"|"Cancelamento", chave, xml}), numera os protocolos na
// inclusão e responde a partir deles; o token de um CNPJ é o dos seus documentos; ObterXML aceita até 10 protocolos.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace Stubs
{
    public class MultiCTe : IServicoStub
    {
        #region Atributos
        private const string NamespaceArrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        private readonly string caminho;
        private readonly List<Dictionary<string, object>> documentos = new List<Dictionary<string, object>>();
        private int ultimoProtocolo;
        #endregion Atributos

        /// <param name="pServico">CTe.svc ou MDFe.svc</param>
        public MultiCTe(string pServico)
        {
            caminho = "/multicte/" + pServico;
        }

        public string prefixo { get { return caminho; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_documentos")
            {
                if (pRequisicao.ExigirMetodo("POST")) Incluir(pRequisicao);
                return;
            }
            if (pCaminho.Length > 0 || !pRequisicao.ExigirMetodo("POST"))
            {
                if (pCaminho.Length > 0) pRequisicao.NaoEncontrado();
                return;
            }

            XmlDocument _Envelope = new XmlDocument();
            _Envelope.LoadXml(pRequisicao.corpo);
            XmlElement _Operacao = _Envelope.SelectSingleNode("//*[local-name()='Body']/*") as XmlElement;
            string _Nome = (_Operacao == null ? "" : _Operacao.LocalName);
            string _Cnpj = Parametro(_Operacao, "cnpj");
            string _Token = Parametro(_Operacao, "token");

            string _Resultado;
            var _DoCnpj = documentos.Where(d => (string)d["cnpj"] == _Cnpj).ToList();
            if (_Nome != "ObterProtocolos" && _Nome != "ObterXML")
            {
                pRequisicao.ResponderTexto(500, "Operação desconhecida: " + _Nome);
                return;
            }
            else if (_DoCnpj.Any(d => (string)d["token"] != _Token))
            {
                _Resultado = Retorno(false, "Token inválido para o CNPJ " + _Cnpj + ".", null);
            }
            else if (_Nome == "ObterProtocolos")
            {
                DateTime _Inicial, _Final;
                if (!Data(Parametro(_Operacao, "dataInicial"), out _Inicial) || !Data(Parametro(_Operacao, "dataFinal"), out _Final))
                {
                    _Resultado = Retorno(false, "Data inválida.", null);
                }
                else
                {
                    _Resultado = Retorno(true, null, string.Concat(_DoCnpj.Where(d => (DateTime)d["dataemissao"] >= _Inicial && (DateTime)d["dataemissao"] <= _Final)
                        .Select(d => "<int xmlns=\"" + NamespaceArrays + "\">" + d["protocolo"] + "</int>")));
                }
            }
            else
            {
                var _Protocolos = _Operacao.SelectNodes("*[local-name()='protocolos']/*").Cast<XmlNode>().Select(n => int.Parse(n.InnerText)).ToList();
                if (_Protocolos.Count > 10)
                {
                    _Resultado = Retorno(false, "No máximo 10 protocolos por consulta.", null);
                }
                else
                {
                    _Resultado = Retorno(true, null, string.Concat(_DoCnpj.Where(d => _Protocolos.Contains((int)d["protocolo"])).Select(d =>
                        "<RetornoConsultaXML><Chave>" + SecurityElement.Escape((string)d["chave"]) + "</Chave><Protocolo>" + d["protocolo"] + "</Protocolo><TipoXML>"
                        + d["tipo"] + "</TipoXML><XML>" + SecurityElement.Escape((string)d["xml"]) + "</XML></RetornoConsultaXML>")));
                }
            }

            pRequisicao.ResponderTexto(200, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + _Nome + "Response xmlns=\"http://tempuri.org/\"><"
                + _Nome + "Result>" + _Resultado + "</" + _Nome + "Result></" + _Nome + "Response></s:Body></s:Envelope>", "text/xml; charset=utf-8");
        }
        #endregion Atender

        #region Métodos Privados
        private void Incluir(Requisicao pRequisicao)
        {
            var _Documento = pRequisicao.CorpoJson();
            DateTime _Data;
            if (_Documento == null || !Data(Requisicao.Campo(_Documento, "data") as string, out _Data)
                || new[] { "cnpj", "token", "tipo", "chave", "xml" }.Any(c => !(Requisicao.Campo(_Documento, c) is string)))
            {
                pRequisicao.ResponderTexto(400, "Informe cnpj, token, data (dd/MM/yyyy), tipo, chave e xml.");
                return;
            }
            _Documento["dataemissao"] = _Data;
            _Documento["protocolo"] = ++ultimoProtocolo;
            documentos.Add(_Documento);
            pRequisicao.Responder(200, new { protocolo = ultimoProtocolo });
        }

        private static string Parametro(XmlElement pOperacao, string pNome)
        {
            XmlNode _No = (pOperacao == null ? null : pOperacao.SelectSingleNode("*[local-name()='" + pNome + "']"));
            return (_No == null ? null : _No.InnerText);
        }

        private static bool Data(string pTexto, out DateTime pData)
        {
            return DateTime.TryParseExact(pTexto ?? "", "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out pData);
        }

        private static string Retorno(bool pStatus, string pMensagem, string pObjeto)
        {
            var _Texto = new StringBuilder();
            _Texto.Append(pMensagem == null ? "<Mensagem xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\" i:nil=\"true\"/>" : "<Mensagem>" + SecurityElement.Escape(pMensagem) + "</Mensagem>");
            _Texto.Append(pObjeto == null ? "" : "<Objeto>" + pObjeto + "</Objeto>");
            _Texto.Append("<Status>" + (pStatus ? "true" : "false") + "</Status>");
            return _Texto.ToString();
        }
        #endregion Métodos Privados
    }
}
