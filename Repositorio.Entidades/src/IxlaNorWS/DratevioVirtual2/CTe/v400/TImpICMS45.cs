namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// ICMS isento, não tributado ou diferido.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TImpICMS45
    {
        /// <summary>
        /// If never assigned, CST writes "40", the first member.
        /// </summary>
        public TImpICMS45CST CST { get; set; }
    }
}
