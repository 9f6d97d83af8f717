// Cliente SOAP (document/literal, sobre ClienteSoap) do serviço de MDF-e da MultiCTe (MDFe.svc), só com as operações que
// ConsultarImportarDocumento chama. O endereço vem da linha de integracaoxmlemitidoterceiro_xml.
namespace Services.WS.MultiCTe.MDFe.Versao1 {
    using System;
    using System.Xml.Serialization;
    
    
    public class MDFe : global::Services.WS.MultiCTe.ClienteSoap {
        
        public MDFe() : base("IMDFe") {
        }
        
        /// <summary>Protocolos (ids) dos XML emitidos para o CNPJ entre as datas (dd/MM/yyyy).</summary>
        public RetornoOfArrayOfintuHEDJ7Dj ObterProtocolos(string cnpj, string token, string dataInicial, string dataFinal, string serie) {
            return this.Invocar<RetornoOfArrayOfintuHEDJ7Dj>("ObterProtocolos", Parametro("cnpj", cnpj), Parametro("token", token), Parametro("dataInicial", dataInicial), Parametro("dataFinal", dataFinal), Parametro("serie", serie));
        }
        
        /// <summary>Os XML dos protocolos dados (no máximo 10 por chamada).</summary>
        public RetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh ObterXML(string cnpj, string token, int[] protocolos) {
            return this.Invocar<RetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh>("ObterXML", Parametro("cnpj", cnpj), Parametro("token", token), Parametro("protocolos", protocolos));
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
        
        Autorizacao,
        
        Cancelamento,
    }
}
