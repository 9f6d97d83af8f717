namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// ICMS devido à UF de origem da prestação, quando diferente da UF do emitente.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TImpICMSOutraUF
    {
        /// <summary>
        /// CST always writes "90". The amounts are strings written exactly as given, and null ones
        /// are omitted.
        /// </summary>
        public TImpICMSOutraUFCST CST { get; set; }

        public string pRedBCOutraUF { get; set; }

        public string vBCOutraUF { get; set; }

        public string pICMSOutraUF { get; set; }

        public string vICMSOutraUF { get; set; }
    }
}
