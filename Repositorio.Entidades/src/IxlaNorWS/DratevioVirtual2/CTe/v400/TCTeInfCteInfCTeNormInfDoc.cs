/*
 * Holds the transported documents as one mixed list of notes, NF-e and other documents.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Documentos transportados: notas fiscais, NF-e ou outros.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfDoc
    {
        /// <summary>
        /// The runtime type of each item chooses infNF, infNFe or infOutros, and items are written
        /// in list order.
        /// </summary>
        [System.Xml.Serialization.XmlElement("infNF", typeof(TCTeInfCteInfCTeNormInfDocInfNF))]
        [System.Xml.Serialization.XmlElement("infNFe", typeof(TCTeInfCteInfCTeNormInfDocInfNFe))]
        [System.Xml.Serialization.XmlElement("infOutros", typeof(TCTeInfCteInfCTeNormInfDocInfOutros))]
        public System.Collections.Generic.List<object> Items { get; set; }

        /// <summary>
        /// Starting with an empty list lets callers Add without a null check.
        /// </summary>
        public TCTeInfCteInfCTeNormInfDoc()
        {
            Items = new System.Collections.Generic.List<object>();
        }
    }
}
