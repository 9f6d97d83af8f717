/*
 * Supplementary CT-e block holding only the QR code text. A null qrCodCTe is left out of the XML.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Informações suplementares do CT-e.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCTeSupl
    {
        public string qrCodCTe { get; set; }
    }
}
