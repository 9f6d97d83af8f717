namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Componente do valor da prestação.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteVPrestComp
    {
        /// <summary>
        /// Both values are strings written exactly as given, with no numeric formatting.
        /// </summary>
        public string xNome { get; set; }

        public string vComp { get; set; }
    }
}
