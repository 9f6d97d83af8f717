/*
 * Emission form codes. The members map to the digits 1, 3, 4, 5, 7 and 8, with no 2 or 6, and an
 * unset property writes "1".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Forma de emissão.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeTpEmis
    {
        [System.Xml.Serialization.XmlEnum("1")]
        Item1,
        [System.Xml.Serialization.XmlEnum("3")]
        Item3,
        [System.Xml.Serialization.XmlEnum("4")]
        Item4,
        [System.Xml.Serialization.XmlEnum("5")]
        Item5,
        [System.Xml.Serialization.XmlEnum("7")]
        Item7,
        [System.Xml.Serialization.XmlEnum("8")]
        Item8
    }
}
