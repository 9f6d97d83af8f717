namespace Repositorio.Entidades.DrareTro.MULTICTE {
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
    public partial class Pais {
    }
}
