/*
 * Wraps a single reference to the document the ICMS taker issued.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tomador contribuinte do ICMS: documento que emitiu.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfCteSubTomaICMS
    {
        /// <summary>
        /// Two options are strings, so ItemElementName, not the runtime type, selects refCte or
        /// refNFe; it must agree with Item's type, and a RefNF instance needs refNF.
        /// </summary>
        [System.Xml.Serialization.XmlElement("refCte", typeof(string))]
        [System.Xml.Serialization.XmlElement("refNF", typeof(TCTeInfCteInfCTeNormInfCteSubTomaICMSRefNF))]
        [System.Xml.Serialization.XmlElement("refNFe", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public ItemChoiceType7 ItemElementName { get; set; }
    }
}
