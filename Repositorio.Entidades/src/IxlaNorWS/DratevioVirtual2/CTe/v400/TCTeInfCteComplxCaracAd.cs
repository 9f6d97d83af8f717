/*
 * Wraps a single xCaracAd string element. A null value writes no child element.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Característica adicional do transporte.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteComplxCaracAd
    {
        public string xCaracAd { get; set; }
    }
}
