/*
 * XML root element rodo of the CT-e namespace for XmlSerializer, carrying only RNTRC, which is
 * left out of the XML when null.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Modal rodoviário (raiz rodo, versão 4.00).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    [System.Xml.Serialization.XmlRoot("rodo", Namespace = "http://www.portalfiscal.inf.br/cte", IsNullable = false)]
    public partial class rodo
    {
        public string RNTRC { get; set; }
    }
}
