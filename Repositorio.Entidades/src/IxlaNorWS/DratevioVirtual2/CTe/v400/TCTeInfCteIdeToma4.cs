/*
 * Taker of type outros: toma, a CNPJ or CPF choice keyed by ItemChoiceType, then IE, names, phone,
 * address and e-mail.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tomador do serviço: outros.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteIdeToma4
    {
        /// <summary>
        /// toma has only the Outros member, so it is always written as "4".
        /// </summary>
        public TCTeInfCteIdeToma4Toma toma { get; set; }

        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElement("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Pick CNPJ or CPF here to match Item, since the tag comes from this value and not from
        /// the string.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        public string IE { get; set; }

        public string xNome { get; set; }

        public string xFant { get; set; }

        public string fone { get; set; }

        public TEndereco enderToma { get; set; }

        public string email { get; set; }
    }
}
