namespace Services.WS.SolriRa {
    using System.Xml.Serialization;
    
    // Tipos do esquema (namespace "DrateVio") que as operações de SolriRa devolvem, como o wsdl.exe os gera.
    
    /// <summary>Chave do gerenciamento de risco a que a resposta se refere.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetornoWSDrateVio))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RetornoWSDocumento))]
    public partial class DocumentoPK {
        
        public long Sequencia { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDrateVio : DocumentoPK {
        
        public bool Sucesso { get; set; }
        
        public SituacaoEnvio SituacaoEnvio { get; set; }
        
        /// <summary>Situação do gerenciamento na gerenciadora (Enviado, Cancelado, Encerrado...).</summary>
        public string Situacao { get; set; }
        
        public string Protocolo { get; set; }
        
        public int Quantidade { get; set; }
        
        public string MensagemCompleta { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoEnvio {
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSDocumento : DocumentoPK {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public string NomeArquivo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Arquivo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSMotorista {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public string CnpjCpfCodigo { get; set; }
        
        public string CodigoPesquisa { get; set; }
        
        public string SituacaoPesquisa { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSVeiculo {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public string Placa { get; set; }
        
        public string CodigoPesquisa { get; set; }
        
        public string SituacaoPesquisa { get; set; }
        
        public long IdCheckList { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSRota {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public int Trajeto { get; set; }
        
        public string CodigoRota { get; set; }
    }
}
