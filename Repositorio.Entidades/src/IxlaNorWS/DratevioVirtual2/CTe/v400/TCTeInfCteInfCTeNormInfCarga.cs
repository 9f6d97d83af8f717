/*
 * Maps cargo data: string values around a list of quantity entries, written in declaration order.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Informações da carga.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfCarga
    {
        public string vCarga { get; set; }

        public string proPred { get; set; }

        /// <summary>
        /// Each item becomes its own infQ element directly inside this one, with no wrapper; a null
        /// list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElement("infQ")]
        public System.Collections.Generic.List<TCTeInfCteInfCTeNormInfCargaInfQ> infQ { get; set; }

        public string vCargaAverb { get; set; }
    }
}
