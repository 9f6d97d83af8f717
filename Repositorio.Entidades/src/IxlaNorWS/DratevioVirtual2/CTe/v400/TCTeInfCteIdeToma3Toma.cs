/*
 * Taker code for toma3, written as a digit from 0 to 3. Item0 is also the default, so an unset
 * toma is written as "0", the sender.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tomador: 0 remetente, 1 expedidor, 2 recebedor, 3 destinatário.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteIdeToma3Toma
    {
        [System.Xml.Serialization.XmlEnum("0")]
        Item0,
        [System.Xml.Serialization.XmlEnum("1")]
        Item1,
        [System.Xml.Serialization.XmlEnum("2")]
        Item2,
        [System.Xml.Serialization.XmlEnum("3")]
        Item3
    }
}
