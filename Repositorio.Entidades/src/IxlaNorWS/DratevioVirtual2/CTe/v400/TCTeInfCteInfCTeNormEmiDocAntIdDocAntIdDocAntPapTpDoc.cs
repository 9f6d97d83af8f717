/*
 * Restricts the paper document type to seven codes, 07 through 13. XmlEnum gives the exact text
 * written and read, and text outside the list fails deserialization.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tipo do documento de transporte anterior em papel.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPapTpDoc
    {
        /// <summary>
        /// Underlying values follow position, not the code: Item07 is 0 and Item13 is 6.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("07")]
        Item07,
        [System.Xml.Serialization.XmlEnum("08")]
        Item08,
        [System.Xml.Serialization.XmlEnum("09")]
        Item09,
        [System.Xml.Serialization.XmlEnum("10")]
        Item10,
        [System.Xml.Serialization.XmlEnum("11")]
        Item11,
        [System.Xml.Serialization.XmlEnum("12")]
        Item12,
        [System.Xml.Serialization.XmlEnum("13")]
        Item13
    }
}
