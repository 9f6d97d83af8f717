namespace Services.WS.ValePedagio {
    using System.Xml.Serialization;
    
    // Tipos do esquema (namespace "DrateVio") que as operações de ValePedagio devolvem, como o wsdl.exe os gera.
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoValePedagio {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        /// <summary>Situação do vale-pedágio na administradora (Transmitido, Liberado, Pago, Cancelado...).</summary>
        public string Situacao { get; set; }
        
        public string NumeroValePedagio { get; set; }
        
        public decimal Valor { get; set; }
        
        public string NumeroCartao { get; set; }
        
        public int Quantidade { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoValePedagioRecibo {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public string NumeroValePedagio { get; set; }
        
        public string NomeArquivo { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Recibo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4161.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoWSTag {
        
        public bool Sucesso { get; set; }
        
        public string MensagemCompleta { get; set; }
        
        public string NumeroTag { get; set; }
        
        public string Placa { get; set; }
        
        public string Situacao { get; set; }
    }
}
