/*
 * Maps the service totals as strings plus a list of value components.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Valores da prestação de serviço.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteVPrest
    {
        public string vTPrest { get; set; }

        public string vRec { get; set; }

        /// <summary>
        /// Each component becomes a repeated Comp element with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Comp")]
        public System.Collections.Generic.List<TCTeInfCteVPrestComp> Comp { get; set; }
    }
}
