/*
 * Lists the 26 allowed model codes for a document the taker issued. XmlEnum gives each member's
 * exact text, and unknown text fails deserialization.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Modelo do documento fiscal do tomador.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TModDoc
    {
        /// <summary>
        /// Item01 is first, so it is the default written when mod is not set.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("01")]
        Item01,
        /// <summary>
        /// Alphanumeric codes such as "1B", "2D", "2E" and "8B" mean the text cannot be parsed as a
        /// number.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("1B")]
        Item1B,
        [System.Xml.Serialization.XmlEnum("02")]
        Item02,
        [System.Xml.Serialization.XmlEnum("2D")]
        Item2D,
        [System.Xml.Serialization.XmlEnum("2E")]
        Item2E,
        /// <summary>
        /// Members follow list order, not numeric order. Item1B precedes Item02, giving Item02 the
        /// value 2, and Item2D and Item2E push Item04 to 5.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("04")]
        Item04,
        [System.Xml.Serialization.XmlEnum("06")]
        Item06,
        [System.Xml.Serialization.XmlEnum("07")]
        Item07,
        [System.Xml.Serialization.XmlEnum("08")]
        Item08,
        [System.Xml.Serialization.XmlEnum("8B")]
        Item8B,
        [System.Xml.Serialization.XmlEnum("09")]
        Item09,
        [System.Xml.Serialization.XmlEnum("10")]
        Item10,
        [System.Xml.Serialization.XmlEnum("11")]
        Item11,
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
        [System.Xml.Serialization.XmlEnum("18")]
        Item18,
        [System.Xml.Serialization.XmlEnum("20")]
        Item20,
        [System.Xml.Serialization.XmlEnum("21")]
        Item21,
        [System.Xml.Serialization.XmlEnum("22")]
        Item22,
        /// <summary>
        /// Codes 12 and 19 have no member, and the list jumps from 22 to 55.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("55")]
        Item55,
        [System.Xml.Serialization.XmlEnum("57")]
        Item57,
        [System.Xml.Serialization.XmlEnum("65")]
        Item65,
        [System.Xml.Serialization.XmlEnum("99")]
        Item99
    }
}
