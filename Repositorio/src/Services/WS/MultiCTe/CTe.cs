// Cliente SOAP (document/literal) do serviço de CT-e da MultiCTe (CTe.svc), só com as operações que
// ConsultarImportarDocumento chama. O endereço vem da linha de integracaoxmlemitidoterceiro_xml.
namespace Services.WS.MultiCTe.CTe.Versao1 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_ICTe", Namespace="http://tempuri.org/")]
    public class CTe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CTe() {
        }
        
        /// <summary>Protocolos (ids) dos XML emitidos para o CNPJ entre as datas (dd/MM/yyyy).</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICTe/ObterProtocolos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RetornoOfArrayOfintuHEDJ7Dj ObterProtocolos(string cnpj, string token, string dataInicial, string dataFinal, string serie) {
            object[] results = this.Invoke("ObterProtocolos", new object[] {
                        cnpj,
                        token,
                        dataInicial,
                        dataFinal,
                        serie});
            return ((RetornoOfArrayOfintuHEDJ7Dj)(results[0]));
        }
        
        /// <summary>Os XML dos protocolos dados (no máximo 10 por chamada).</summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ICTe/ObterXML", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh ObterXML(string cnpj, string token, [System.Xml.Serialization.XmlArrayItemAttribute("int", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")] int[] protocolos) {
            object[] results = this.Invoke("ObterXML", new object[] {
                        cnpj,
                        token,
                        protocolos});
            return ((RetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh)(results[0]));
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RetornoOfArrayOfintuHEDJ7Dj {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mensagem { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("int", Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public int[] Objeto { get; set; }
        
        public bool Status { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Mensagem { get; set; }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public RetornoConsultaXML[] Objeto { get; set; }
        
        public bool Status { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RetornoConsultaXML {
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Chave { get; set; }
        
        public int Protocolo { get; set; }
        
        public TipoXML TipoXML { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string XML { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TipoXML {
        
        CTe,
        
        Cancelamento,
    }
}
