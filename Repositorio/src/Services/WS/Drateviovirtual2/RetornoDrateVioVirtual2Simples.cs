namespace Repositorio.Services.WS.Drateviovirtual2 {
    using System.Xml.Serialization;

    /// <summary>
    /// Retorno simples do EDIWS: sucesso e descrição.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public partial class RetornoDrateVioVirtual2Simples {

        /// <summary>
        /// A missing element reads as false, the same as a reported failure.
        /// </summary>
        public bool CodigoRetorno { get; set; }

        public string DescricaoRetorno { get; set; }
    }
}
