/*
 * Has a single member, Item00, so any property of this type defaults to it and writes "00".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CST 00.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TImpICMS00CST
    {
        [System.Xml.Serialization.XmlEnum("00")]
        Item00
    }
}
