namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Fluxo da carga (não preenchido).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteComplFluxo
    {
    }
}
