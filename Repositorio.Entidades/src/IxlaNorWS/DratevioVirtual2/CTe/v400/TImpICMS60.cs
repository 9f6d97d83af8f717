/*
 * Maps ICMS already collected by substitution: a single-member CST plus retained base, tax, rate
 * and credit, all as verbatim strings. A null string omits its element.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// ICMS cobrado por substituição tributária.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TImpICMS60
    {
        public TImpICMS60CST CST { get; set; }

        public string vBCSTRet { get; set; }

        public string vICMSSTRet { get; set; }

        public string pICMSSTRet { get; set; }

        public string vCred { get; set; }
    }
}
