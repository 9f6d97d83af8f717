/*
 * Maps one earlier paper transport document: a type code plus series, subseries, number and issue
 * date as strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400
{
    /// <summary>
    /// Documento de transporte anterior em papel.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = "http://www.portalfiscal.inf.br/cte")]
    public partial class TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap
    {
        /// <summary>
        /// An enum, so it is always written; left unset it is the first member and writes "07".
        /// </summary>
        public TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPapTpDoc tpDoc { get; set; }

        public string serie { get; set; }

        public string subser { get; set; }

        public string nDoc { get; set; }

        public string dEmi { get; set; }
    }
}
