/*
 * Complementary CT-e text: characteristics, emitter, observations and free fields. Null strings
 * and null lists are not written.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Dados complementares do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteCompl
    {
        public string xCaracAd { get; set; }

        public string xCaracSer { get; set; }

        public string xEmi { get; set; }

        /// <summary>
        /// fluxo and Entrega are empty classes, so when they are set they serialize as empty
        /// elements.
        /// </summary>
        public TCTeInfCteComplFluxo fluxo { get; set; }

        public TCTeInfCteComplEntrega Entrega { get; set; }

        public string xObs { get; set; }

        /// <summary>
        /// Each ObsCont entry serializes as a repeated ObsCont element, and ObsFisco below works
        /// the same way. An empty list writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ObsCont")]
        public System.Collections.Generic.List<TCTeInfCteComplObsCont> ObsCont { get; set; }

        [System.Xml.Serialization.XmlElement("ObsFisco")]
        public System.Collections.Generic.List<TCTeInfCteComplObsFisco> ObsFisco { get; set; }
    }
}
