/*
 * Tax block: ICMS as a TImp plus the ICMSUFFim share. vTotTrib and infAdFisco are strings that the
 * caller formats, omitted when null.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Impostos do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteImp
    {
        public TImp ICMS { get; set; }

        public string vTotTrib { get; set; }

        public string infAdFisco { get; set; }

        public TCTeInfCteImpICMSUFFim ICMSUFFim { get; set; }
    }
}
