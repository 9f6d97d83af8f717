/*
 * Authorised party whose identifier is written as either a CNPJ or a CPF element.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Autorizado a obter o XML.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteAutXML
    {
        /// <summary>
        /// XmlChoiceIdentifier makes ItemElementName pick the tag. Set it together with Item:
        /// ItemChoiceType8.CPF writes the same string under a CPF tag.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElement("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public ItemChoiceType8 ItemElementName { get; set; }
    }
}
