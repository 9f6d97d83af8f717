/*
 * Only Item90 exists, so a property of this type defaults to it and writes "90".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CST 90.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TImpICMS90CST
    {
        [System.Xml.Serialization.XmlEnum("90")]
        Item90
    }
}
