/*
 * Normal or substitute CT-e payload: cargo, documents, previous issuers, modal, billing,
 * substitution, globalised data and linked-service data.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// CT-e normal ou substituto.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNorm
    {
        public TCTeInfCteInfCTeNormInfCarga infCarga { get; set; }

        public TCTeInfCteInfCTeNormInfDoc infDoc { get; set; }

        /// <summary>
        /// docAnt becomes one docAnt wrapper holding an emiDocAnt element per entry. A null list
        /// writes no wrapper at all.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("emiDocAnt", IsNullable = false)]
        public System.Collections.Generic.List<TCTeInfCteInfCTeNormEmiDocAnt> docAnt { get; set; }

        public TCTeInfCteInfCTeNormInfModal infModal { get; set; }

        /// <summary>
        /// Marked XmlIgnore, so veicNovos never reaches the XML, whatever it holds.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public object veicNovos { get; set; }

        public TCTeInfCteInfCTeNormCobr cobr { get; set; }

        public TCTeInfCteInfCTeNormInfCteSub infCteSub { get; set; }

        public TCTeInfCteInfCTeNormInfGlobalizado infGlobalizado { get; set; }

        /// <summary>
        /// Same wrapper pattern: infServVinc contains one infCTeMultimodal element per entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("infCTeMultimodal", IsNullable = false)]
        public System.Collections.Generic.List<TCTeInfCteInfCTeNormInfCTeMultimodal> infServVinc { get; set; }
    }
}
