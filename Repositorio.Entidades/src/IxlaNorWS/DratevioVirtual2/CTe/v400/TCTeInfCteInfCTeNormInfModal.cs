namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Informações do modal (XML do modal em Any).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfModal
    {
        /// <summary>
        /// Holds the whole modal element as raw XML. A null value omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElement]
        public System.Xml.XmlElement Any { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string versaoModal { get; set; }
    }
}
