/*
 * Maps the other-ICMS case: a single-member CST, base reduction, base, rate, tax and credit, with
 * amounts as verbatim strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// ICMS outros.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TImpICMS90
    {
        public TImpICMS90CST CST { get; set; }

        public string pRedBC { get; set; }

        public string vBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }

        /// <summary>
        /// A null value leaves vCred out.
        /// </summary>
        public string vCred { get; set; }
    }
}
