/*
 * Contributor observation. xCampo goes out as an attribute of ObsCont and xTexto as a child
 * element, and each is omitted when null.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Observação de interesse do contribuinte.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteComplObsCont
    {
        public string xTexto { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string xCampo { get; set; }
    }
}
