/*
 * Maps one paper note: identifiers, model, dates, tax and value amounts, CFOP and weight.
 * Everything is text except the model.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Nota fiscal modelo 01/1A ou de produtor.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormInfDocInfNF
    {
        public string nRoma { get; set; }

        public string nPed { get; set; }

        public TModNF mod { get; set; }

        public string serie { get; set; }

        public string nDoc { get; set; }

        public string dEmi { get; set; }

        /// <summary>
        /// Amounts are strings written verbatim; no number formatting happens here, so callers must
        /// supply the expected text.
        /// </summary>
        public string vBC { get; set; }

        public string vICMS { get; set; }

        public string vBCST { get; set; }

        public string vST { get; set; }

        public string vProd { get; set; }

        public string vNF { get; set; }

        public string nCFOP { get; set; }

        public string nPeso { get; set; }

        /// <summary>
        /// XmlIgnore keeps this list out of the XML entirely: it is neither written nor filled on
        /// reading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.List<object> Items { get; set; }
    }
}
