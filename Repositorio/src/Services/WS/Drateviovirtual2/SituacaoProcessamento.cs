namespace Repositorio.Services.WS.Drateviovirtual2 {
    using System.Xml.Serialization;

    /// <summary>
    /// Situação do processamento no EDIWS: 1 processado, 2 processo abortado (erro no envio), 3 erro no retorno.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="DrateVio")]
    public enum SituacaoProcessamento {

        /// <summary>
        /// A missing element leaves Item1 (processed). Any value other than 1, 2 or 3 makes
        /// deserialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,

        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }
}
