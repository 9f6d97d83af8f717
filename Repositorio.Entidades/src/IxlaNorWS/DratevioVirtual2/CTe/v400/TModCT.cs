/*
 * Only Item57 exists, so the model defaults to it and serializes as "57".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Modelo do documento: 57 = CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TModCT
    {
        [System.Xml.Serialization.XmlEnum("57")]
        Item57
    }
}
