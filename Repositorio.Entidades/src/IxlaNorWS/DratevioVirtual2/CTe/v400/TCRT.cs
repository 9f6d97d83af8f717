/*
 * Regime code for the emitter's CRT element. Each member serializes as its digit through XmlEnum,
 * and an unset CRT property defaults to Item1, which is written as "1".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Código do regime tributário.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCRT
    {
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
