/*
 * Two codes whose underlying values, 0 and 1, match their text; an unset property writes "0".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Indicador negociável: 0 não negociável, 1 negociável.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TMultimodalIndNegociavel
    {
        [System.Xml.Serialization.XmlEnum("0")]
        Item0,
        [System.Xml.Serialization.XmlEnum("1")]
        Item1
    }
}
