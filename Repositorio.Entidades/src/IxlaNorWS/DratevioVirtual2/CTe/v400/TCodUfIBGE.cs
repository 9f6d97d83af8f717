/*
 * Restricts a state code to 27 two-digit values, each written and read as its XmlEnum text; text
 * outside the list makes deserialization fail.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Código IBGE da UF.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCodUfIBGE
    {
        /// <summary>
        /// Underlying values count positions, not codes: Item11 is 0 and Item35 is 19, so casting
        /// to int does not give the code. Item11 is also the default, so an unset property writes
        /// "11".
        /// </summary>
        [System.Xml.Serialization.XmlEnum("11")]
        Item11,
        [System.Xml.Serialization.XmlEnum("12")]
        Item12,
        [System.Xml.Serialization.XmlEnum("13")]
        Item13,
        [System.Xml.Serialization.XmlEnum("14")]
        Item14,
        [System.Xml.Serialization.XmlEnum("15")]
        Item15,
        [System.Xml.Serialization.XmlEnum("16")]
        Item16,
        [System.Xml.Serialization.XmlEnum("17")]
        Item17,
        [System.Xml.Serialization.XmlEnum("21")]
        Item21,
        [System.Xml.Serialization.XmlEnum("22")]
        Item22,
        [System.Xml.Serialization.XmlEnum("23")]
        Item23,
        [System.Xml.Serialization.XmlEnum("24")]
        Item24,
        [System.Xml.Serialization.XmlEnum("25")]
        Item25,
        [System.Xml.Serialization.XmlEnum("26")]
        Item26,
        [System.Xml.Serialization.XmlEnum("27")]
        Item27,
        [System.Xml.Serialization.XmlEnum("28")]
        Item28,
        [System.Xml.Serialization.XmlEnum("29")]
        Item29,
        [System.Xml.Serialization.XmlEnum("31")]
        Item31,
        [System.Xml.Serialization.XmlEnum("32")]
        Item32,
        [System.Xml.Serialization.XmlEnum("33")]
        Item33,
        /// <summary>
        /// The codes jump from 33 to 35, so "34" has no member and fails to read.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("35")]
        Item35,
        [System.Xml.Serialization.XmlEnum("41")]
        Item41,
        [System.Xml.Serialization.XmlEnum("42")]
        Item42,
        [System.Xml.Serialization.XmlEnum("43")]
        Item43,
        /// <summary>
        /// After 43 the list jumps to 50, and the last block, 50 to 53, ends it.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("50")]
        Item50,
        [System.Xml.Serialization.XmlEnum("51")]
        Item51,
        [System.Xml.Serialization.XmlEnum("52")]
        Item52,
        [System.Xml.Serialization.XmlEnum("53")]
        Item53
    }
}
