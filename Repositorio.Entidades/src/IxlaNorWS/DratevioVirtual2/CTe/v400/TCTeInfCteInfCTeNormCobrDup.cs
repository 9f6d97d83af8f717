/*
 * Maps one duplicata to XML as three string elements: number, due date and amount are written
 * verbatim, and a null one is left out.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Duplicata.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormCobrDup
    {
        public string nDup { get; set; }

        public string dVenc { get; set; }

        public string vDup { get; set; }
    }
}
