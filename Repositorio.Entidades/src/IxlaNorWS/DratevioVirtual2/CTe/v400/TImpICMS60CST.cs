/*
 * Only Item60 exists, so a property of this type defaults to it and writes "60".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CST 60.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TImpICMS60CST
    {
        [System.Xml.Serialization.XmlEnum("60")]
        Item60
    }
}
