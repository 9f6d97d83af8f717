/*
 * Maps one other transported document: type code, description, number, issue date and value, plus
 * an ignored list.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Outro documento transportado.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfDocInfOutros
    {
        /// <summary>
        /// Always written; left unset it is Item00 and writes "00".
        /// </summary>
        public TCTeInfCteInfCTeNormInfDocInfOutrosTpDoc tpDoc { get; set; }

        public string descOutros { get; set; }

        public string nDoc { get; set; }

        public string dEmi { get; set; }

        public string vDocFisc { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
}
