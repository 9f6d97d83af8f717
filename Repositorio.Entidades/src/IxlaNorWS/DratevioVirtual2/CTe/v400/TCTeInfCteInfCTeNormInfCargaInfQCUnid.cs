/*
 * Limits the unit to six codes, 00 through 05, each written as its XmlEnum text.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Unidade de medida: 00 M3, 01 KG, 02 TON, 03 UNIDADE, 04 LITROS, 05 MMBTU.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteInfCTeNormInfCargaInfQCUnid
    {
        /// <summary>
        /// Here the underlying values 0 to 5 match the codes, and the default Item00 writes "00".
        /// </summary>
        [System.Xml.Serialization.XmlEnum("00")]
        Item00,
        [System.Xml.Serialization.XmlEnum("01")]
        Item01,
        [System.Xml.Serialization.XmlEnum("02")]
        Item02,
        [System.Xml.Serialization.XmlEnum("03")]
        Item03,
        [System.Xml.Serialization.XmlEnum("04")]
        Item04,
        [System.Xml.Serialization.XmlEnum("05")]
        Item05
    }
}
