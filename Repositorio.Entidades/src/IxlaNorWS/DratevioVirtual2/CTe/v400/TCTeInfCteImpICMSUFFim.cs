namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// ICMS de partilha com a UF de término do serviço de transporte.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteImpICMSUFFim
    {
        /// <summary>
        /// Strings are written as given; declaration order is the element order, so do not reorder.
        /// </summary>
        public string vBCUFFim { get; set; }

        public string pFCPUFFim { get; set; }

        public string pICMSUFFim { get; set; }

        public string pICMSInter { get; set; }

        public string vFCPUFFim { get; set; }

        public string vICMSUFFim { get; set; }

        public string vICMSUFIni { get; set; }
    }
}
