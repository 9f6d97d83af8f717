/*
 * Groups earlier transport documents, paper and electronic, in one list.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Documentos de transporte anteriores: em papel ou eletrônicos.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormEmiDocAntIdDocAnt
    {
        /// <summary>
        /// Each entry's runtime type picks its element name, so paper and electronic entries can be
        /// mixed in any order; an object of another type fails serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElement("idDocAntPap", typeof(TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap))]
        [System.Xml.Serialization.XmlElement("idDocAntEle", typeof(TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntEle))]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
}
