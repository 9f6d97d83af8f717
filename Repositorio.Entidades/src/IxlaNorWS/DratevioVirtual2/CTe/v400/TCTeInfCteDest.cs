/*
 * Recipient block. Item holds the CNPJ or CPF text, and ItemElementName (ItemChoiceType4) picks
 * which tag it goes under.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Destinatário do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteDest
    {
        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElement("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// This value is not serialized itself. When left unset, its default CNPJ applies to the
        /// tag.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ItemChoiceType4 ItemElementName { get; set; }

        public string IE { get; set; }

        public string xNome { get; set; }

        public string fone { get; set; }

        public string ISUF { get; set; }

        /// <summary>
        /// enderDest uses TEndereco, the same address type as the expeditor and the other-taker
        /// blocks.
        /// </summary>
        public TEndereco enderDest { get; set; }

        public string email { get; set; }
    }
}
