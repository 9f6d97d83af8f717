/*
 * Maps a substitution CT-e: the replaced key, one of two alternative elements, and an optional
 * flag.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CT-e de substituição.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfCteSub
    {
        public string chCte { get; set; }

        /// <summary>
        /// No choice identifier is needed: a string Item is written as refCteAnu and a TomaICMS
        /// instance as tomaICMS.
        /// </summary>
        [System.Xml.Serialization.XmlElement("refCteAnu", typeof(string))]
        [System.Xml.Serialization.XmlElement("tomaICMS", typeof(TCTeInfCteInfCTeNormInfCteSubTomaICMS))]
        public object Item { get; set; }

        public TCTeInfCteInfCTeNormInfCteSubIndAlteraToma indAlteraToma { get; set; }

        /// <summary>
        /// When false, indAlteraToma is omitted; the serializer sets this true when it reads that
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool indAlteraTomaSpecified { get; set; }
    }
}
