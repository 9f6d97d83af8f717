namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CT-e complementar: chave do CT-e complementado.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCteComp
    {
        /// <summary>
        /// The key is written exactly as given. A null value omits chCTe.
        /// </summary>
        public string chCTe { get; set; }
    }
}
