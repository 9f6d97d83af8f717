namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Documento de transporte anterior eletrônico.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntEle
    {
        /// <summary>
        /// The key is written exactly as given, with no length or digit check.
        /// </summary>
        public string chCTe { get; set; }
    }
}
