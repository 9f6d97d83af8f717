/*
 * Members serialize as "1" and "2". An unset tpImp defaults to Item1 and is written as "1",
 * portrait.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Formato do DACTE: 1 retrato, 2 paisagem.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeTpImp
    {
        [System.Xml.Serialization.XmlEnum("1")]
        Item1,
        [System.Xml.Serialization.XmlEnum("2")]
        Item2
    }
}
