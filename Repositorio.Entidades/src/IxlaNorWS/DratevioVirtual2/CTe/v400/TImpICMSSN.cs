/*
 * Both fields are single-member enums, so a new instance already writes CST "90" and indSN "1".
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Simples Nacional.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TImpICMSSN
    {
        public TImpICMSSNCST CST { get; set; }

        public TImpICMSSNIndSN indSN { get; set; }
    }
}
