/*
 * Root object, serialized as the CTe element. infCte carries the document data and infCTeSupl the
 * supplementary block.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CT-e (raiz CTe): infCte, infCTeSupl e a assinatura.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRoot("CTe", Namespace = "http://www.portalfiscal.inf.br/cte", IsNullable = false)]
    public partial class TCTe
    {
        public TCTeInfCte infCte { get; set; }

        public TCTeInfCTeSupl infCTeSupl { get; set; }

        /// <summary>
        /// XmlAnyElement takes any child element not mapped to another property, so the signature
        /// XML passes through as raw, unparsed XML.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElement]
        public System.Xml.XmlElement Signature { get; set; }
    }
}
