/*
 * Maps the note the taker issued: a CNPJ-or-CPF choice, document model, series, number, value and
 * issue date.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Nota fiscal emitida pelo tomador.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfCteSubTomaICMSRefNF
    {
        /// <summary>
        /// ItemElementName selects CNPJ or CPF for this string, because the type alone cannot tell
        /// them apart.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElement("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public ItemChoiceType6 ItemElementName { get; set; }

        /// <summary>
        /// An enum, so it is always written; left unset it writes "01".
        /// </summary>
        public TModDoc mod { get; set; }

        public string serie { get; set; }

        public string nro { get; set; }

        public string valor { get; set; }

        public string dEmi { get; set; }
    }
}
