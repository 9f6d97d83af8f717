/*
 * Ambiente enum for the CT-e XML. The XmlEnum attributes make the serializer write the digits "1"
 * and "2", not the member names.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Ambiente: 1 produção, 2 homologação.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TAmb
    {
        [System.Xml.Serialization.XmlEnum("1")]
        Item1,
        [System.Xml.Serialization.XmlEnum("2")]
        Item2
    }
}
