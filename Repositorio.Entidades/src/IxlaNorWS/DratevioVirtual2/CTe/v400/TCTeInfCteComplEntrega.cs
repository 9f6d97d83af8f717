namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Previsão de entrega (não preenchida).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteComplEntrega
    {
    }
}
