/*
 * Service type codes 0 to 4, each written as its digit. An unset tpServ defaults to Item0 and is
 * written as "0".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tipo do serviço.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeTpServ
    {
        [System.Xml.Serialization.XmlEnum("0")]
        Item0,
        [System.Xml.Serialization.XmlEnum("1")]
        Item1,
        [System.Xml.Serialization.XmlEnum("2")]
        Item2,
        [System.Xml.Serialization.XmlEnum("3")]
        Item3,
        [System.Xml.Serialization.XmlEnum("4")]
        Item4
    }
}
