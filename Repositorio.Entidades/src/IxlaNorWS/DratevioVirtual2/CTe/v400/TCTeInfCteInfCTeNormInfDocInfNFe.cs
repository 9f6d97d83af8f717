/*
 * Maps one transported NF-e by its key string; the ignored Items list is never written or read.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// NF-e transportada.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfDocInfNFe
    {
        public string chave { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
}
