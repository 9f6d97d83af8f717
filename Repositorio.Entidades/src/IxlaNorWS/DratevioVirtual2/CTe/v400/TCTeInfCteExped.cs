/*
 * Expeditor block with the same shape as the recipient: a CNPJ/CPF choice keyed by
 * ItemChoiceType2, then IE, name, phone, address and e-mail.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Expedidor da carga.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteExped
    {
        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElement("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// This must match the identifier in Item. Leaving it at its default writes the value under
        /// a CNPJ tag, even for a CPF.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ItemChoiceType2 ItemElementName { get; set; }

        public string IE { get; set; }

        public string xNome { get; set; }

        public string fone { get; set; }

        public TEndereco enderExped { get; set; }

        public string email { get; set; }
    }
}
