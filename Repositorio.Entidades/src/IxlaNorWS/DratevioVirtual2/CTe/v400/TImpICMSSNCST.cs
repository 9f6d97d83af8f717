/*
 * Item90 is the only member and the default, so the CST defaults to the text "90".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CST 90 (Simples Nacional).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TImpICMSSNCST
    {
        [System.Xml.Serialization.XmlEnum("90")]
        Item90
    }
}
