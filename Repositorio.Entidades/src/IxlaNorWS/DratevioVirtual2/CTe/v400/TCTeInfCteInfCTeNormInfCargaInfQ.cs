/*
 * Holds one cargo quantity: a unit code, a measure-type text and the quantity as a string.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Quantidade da carga.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfCargaInfQ
    {
        /// <summary>
        /// Defaults to Item00, which writes "00".
        /// </summary>
        public TCTeInfCteInfCTeNormInfCargaInfQCUnid cUnid { get; set; }

        public string tpMed { get; set; }

        public string qCarga { get; set; }
    }
}
