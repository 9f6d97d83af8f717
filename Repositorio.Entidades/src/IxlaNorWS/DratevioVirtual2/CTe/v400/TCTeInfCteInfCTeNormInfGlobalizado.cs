/*
 * Carries a single observation string, written as xObs and omitted when null.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Informações do CT-e globalizado.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfGlobalizado
    {
        public string xObs { get; set; }
    }
}
