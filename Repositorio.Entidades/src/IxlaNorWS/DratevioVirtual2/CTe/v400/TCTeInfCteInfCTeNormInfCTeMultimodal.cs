/*
 * Carries only the linked multimodal CT-e key, written as a chCTeMultimodal element and omitted
 * when null.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CT-e multimodal vinculado.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfCTeMultimodal
    {
        public string chCTeMultimodal { get; set; }
    }
}
