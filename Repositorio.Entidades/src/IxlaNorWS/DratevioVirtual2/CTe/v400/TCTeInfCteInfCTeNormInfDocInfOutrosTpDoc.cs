/*
 * Limits the other-document type to five non-contiguous codes, each written as its XmlEnum text.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Tipo do outro documento: 00 declaração, 10 dutoviário, 59 CF-e SAT, 65 NFC-e, 99 outros.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public enum TCTeInfCteInfCTeNormInfDocInfOutrosTpDoc
    {
        /// <summary>
        /// Positions differ from codes: Item59 has underlying value 2, so casting the enum to int
        /// does not give the code.
        /// </summary>
        [System.Xml.Serialization.XmlEnum("00")]
        Item00,
        [System.Xml.Serialization.XmlEnum("10")]
        Item10,
        [System.Xml.Serialization.XmlEnum("59")]
        Item59,
        [System.Xml.Serialization.XmlEnum("65")]
        Item65,
        [System.Xml.Serialization.XmlEnum("99")]
        Item99
    }
}
