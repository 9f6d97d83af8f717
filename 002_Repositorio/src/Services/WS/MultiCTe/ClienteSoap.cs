// Base dos clientes SOAP 1.1 (document/literal, estilo WCF) da MultiCTe: monta o envelope da operação, envia por
// HttpWebRequest e desserializa o elemento {Operacao}Result. Não usa SoapHttpClientProtocol: no Mono, dentro de
// outro AppDomain (testes), ele liga o sistema de configuração do System.Web e o appSettings do programa some.
namespace Services.WS.MultiCTe {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    public abstract class ClienteSoap : IDisposable {
        
        public const string NamespaceServico = "http://tempuri.org/";
        
        public const string NamespaceArrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        
        private static readonly Dictionary<string, XmlSerializer> serializadores = new Dictionary<string, XmlSerializer>();
        
        private readonly string contrato;
        
        /// <param name="pContrato">nome do contrato do serviço (ICTe, IMDFe), parte do SOAPAction</param>
        protected ClienteSoap(string pContrato) {
            this.contrato = pContrato;
            this.Timeout = 100000;
        }
        
        public string Url { get; set; }
        
        /// <summary>Milissegundos.</summary>
        public int Timeout { get; set; }
        
        /// <summary>
        /// Chama a operação com os parâmetros na ordem (nome, valor); int[] vira uma lista de int do WCF; null é omitido.
        /// Uma falha SOAP ou HTTP lança exceção.
        /// </summary>
        protected T Invocar<T>(string pOperacao, params KeyValuePair<string, object>[] pParametros) {
            HttpWebRequest _Requisicao = (HttpWebRequest)WebRequest.Create(this.Url);
            _Requisicao.Method = "POST";
            _Requisicao.Timeout = this.Timeout;
            _Requisicao.ContentType = "text/xml; charset=utf-8";
            _Requisicao.Headers.Add("SOAPAction", "\"" + NamespaceServico + this.contrato + "/" + pOperacao + "\"");
            byte[] _Corpo = Encoding.UTF8.GetBytes(Envelope(pOperacao, pParametros));
            _Requisicao.ContentLength = _Corpo.Length;
            using (Stream _Saida = _Requisicao.GetRequestStream()) {
                _Saida.Write(_Corpo, 0, _Corpo.Length);
            }
            
            XmlDocument _Resposta = new XmlDocument();
            _Resposta.XmlResolver = null;
            try {
                using (WebResponse _Retorno = _Requisicao.GetResponse()) {
                    _Resposta.Load(_Retorno.GetResponseStream());
                }
            }
            catch (WebException _Erro) {
                // Uma falha SOAP vem com HTTP 500 e o envelope no corpo.
                if (_Erro.Response == null)
                    throw;
                try {
                    _Resposta.Load(_Erro.Response.GetResponseStream());
                }
                catch (XmlException) {
                    throw _Erro;
                }
            }
            
            XmlNode _Falha = _Resposta.SelectSingleNode("//*[local-name()='Body']/*[local-name()='Fault']");
            if (_Falha != null) {
                XmlNode _Texto = _Falha.SelectSingleNode("*[local-name()='faultstring']");
                throw new InvalidOperationException("Falha SOAP em " + pOperacao + ": " + (_Texto == null ? _Falha.InnerText : _Texto.InnerText));
            }
            XmlNode _Resultado = _Resposta.SelectSingleNode("//*[local-name()='" + pOperacao + "Result']");
            if (_Resultado == null)
                throw new InvalidOperationException("Resposta de " + pOperacao + " sem o elemento " + pOperacao + "Result.");
            using (XmlNodeReader _Leitor = new XmlNodeReader(_Resultado)) {
                return (T)Serializador(typeof(T), pOperacao + "Result", _Resultado.NamespaceURI).Deserialize(_Leitor);
            }
        }
        
        protected static KeyValuePair<string, object> Parametro(string pNome, object pValor) {
            return new KeyValuePair<string, object>(pNome, pValor);
        }
        
        private static string Envelope(string pOperacao, KeyValuePair<string, object>[] pParametros) {
            StringBuilder _Texto = new StringBuilder();
            using (XmlWriter _Escritor = XmlWriter.Create(_Texto, new XmlWriterSettings { OmitXmlDeclaration = true })) {
                _Escritor.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                _Escritor.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                _Escritor.WriteStartElement(pOperacao, NamespaceServico);
                foreach (KeyValuePair<string, object> _Parametro in pParametros) {
                    if (_Parametro.Value == null)
                        continue;
                    _Escritor.WriteStartElement(_Parametro.Key, NamespaceServico);
                    if (_Parametro.Value is int[]) {
                        foreach (int _Item in (int[])_Parametro.Value)
                            _Escritor.WriteElementString("int", NamespaceArrays, XmlConvert.ToString(_Item));
                    }
                    else {
                        _Escritor.WriteString(Convert.ToString(_Parametro.Value, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    _Escritor.WriteEndElement();
                }
                _Escritor.WriteEndElement();
                _Escritor.WriteEndElement();
                _Escritor.WriteEndElement();
            }
            return _Texto.ToString();
        }
        
        private static XmlSerializer Serializador(Type pTipo, string pRaiz, string pNamespace) {
            string _Chave = pTipo.FullName + "|" + pRaiz + "|" + pNamespace;
            lock (serializadores) {
                XmlSerializer _Serializador;
                if (!serializadores.TryGetValue(_Chave, out _Serializador)) {
                    _Serializador = new XmlSerializer(pTipo, new XmlRootAttribute(pRaiz) { Namespace = pNamespace });
                    serializadores.Add(_Chave, _Serializador);
                }
                return _Serializador;
            }
        }
        
        public void Dispose() {
        }
    }
}
