/*
 * Billing block. Only dup reaches the XML, as one dup element per list entry, because fat is
 * ignored.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Dados da cobrança do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormCobr
    {
        [System.Xml.Serialization.XmlIgnore]
        public object fat { get; set; }

        [System.Xml.Serialization.XmlElement("dup")]
        public System.Collections.Generic.List<TCTeInfCteInfCTeNormCobrDup> dup { get; set; }

        /// <summary>
        /// Starting dup as an empty list lets callers add entries without a null check. An empty
        /// list writes no dup elements.
        /// </summary>
        public TCTeInfCteInfCTeNormCobr()
        {
            dup = new System.Collections.Generic.List<TCTeInfCteInfCTeNormCobrDup>();
        }
    }
}
