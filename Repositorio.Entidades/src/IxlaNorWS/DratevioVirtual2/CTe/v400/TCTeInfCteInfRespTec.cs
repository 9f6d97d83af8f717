/*
 * Maps the technical contact as six strings, written in declaration order with null ones omitted.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Responsável técnico pelo sistema emissor.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfRespTec
    {
        public string CNPJ { get; set; }

        public string xContato { get; set; }

        public string email { get; set; }

        public string fone { get; set; }

        /// <summary>
        /// idCSRT and hashCSRT are plain text here; nothing in this class computes or checks them.
        /// </summary>
        public string idCSRT { get; set; }

        public string hashCSRT { get; set; }
    }
}
