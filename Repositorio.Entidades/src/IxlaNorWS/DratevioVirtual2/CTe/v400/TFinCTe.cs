/*
 * Limits the CT-e purpose to three codes; there is no "2" member.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tipo do CT-e: 0 normal, 1 complementar, 3 substituto.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TFinCTe
    {
        [System.Xml.Serialization.XmlEnum("0")]
        Item0,
        [System.Xml.Serialization.XmlEnum("1")]
        Item1,
        /// <summary>
        /// Item3 sits at position 2, so its underlying value is 2, not 3.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("3")]
        Item3
    }
}
