/*
 * The single member Outros serializes as "4", so toma4 always carries that code.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tomador: 4 outros.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeToma4Toma
    {
        [System.Xml.Serialization.XmlEnum("4")]
        Outros
    }
}
