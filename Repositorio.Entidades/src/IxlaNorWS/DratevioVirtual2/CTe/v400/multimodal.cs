/*
 * XML root element multimodal of the CT-e namespace for XmlSerializer, carrying the COTM text and
 * the indNegociavel value.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Modal multimodal (raiz multimodal, versão 4.00).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRoot("multimodal", Namespace = "http://www.portalfiscal.inf.br/cte", IsNullable = false)]
    public partial class multimodal
    {
        public string COTM { get; set; }

        public TMultimodalIndNegociavel indNegociavel { get; set; }
    }
}
