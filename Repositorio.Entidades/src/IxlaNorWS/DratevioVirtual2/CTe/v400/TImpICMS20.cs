namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Prestação sujeita à tributação com redução de BC do ICMS.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TImpICMS20
    {
        /// <summary>
        /// CST always writes "20". The amounts are strings written exactly as given.
        /// </summary>
        public TImpICMS20CST CST { get; set; }

        public string pRedBC { get; set; }

        public string vBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }
    }
}
