/*
 * Allows only two note models; Item01 is first, so an unset mod writes "01", and (int)Item04 is 1.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Modelo da nota fiscal: 01 e 04.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TModNF
    {
        [System.Xml.Serialization.XmlEnum("01")]
        Item01,
        [System.Xml.Serialization.XmlEnum("04")]
        Item04
    }
}
