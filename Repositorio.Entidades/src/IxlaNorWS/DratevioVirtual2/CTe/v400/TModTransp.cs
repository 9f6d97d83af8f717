/*
 * Limits the transport mode to six codes, 01 through 06, written as their XmlEnum text.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Modal: 01 rodoviário ... 06 multimodal.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TModTransp
    {
        /// <summary>
        /// Underlying values are the codes minus one, so Item06 is 5, and the default Item01 writes
        /// "01".
        /// </summary>
        [System.Xml.Serialization.XmlEnum("01")]
        Item01,
        [System.Xml.Serialization.XmlEnum("02")]
        Item02,
        [System.Xml.Serialization.XmlEnum("03")]
        Item03,
        [System.Xml.Serialization.XmlEnum("04")]
        Item04,
        [System.Xml.Serialization.XmlEnum("05")]
        Item05,
        [System.Xml.Serialization.XmlEnum("06")]
        Item06
    }
}
