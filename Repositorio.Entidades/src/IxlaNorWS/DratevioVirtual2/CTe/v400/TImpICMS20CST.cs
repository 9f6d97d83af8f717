/*
 * Only Item20 exists, so a CST of this type defaults to it and writes "20".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CST 20.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TImpICMS20CST
    {
        [System.Xml.Serialization.XmlEnum("20")]
        Item20
    }
}
