/*
 * One trip document (CT-e, complementary CT-e, NF and so on): type, number, series, cargo
 * quantity, kind, cubage, nature, weight and value, plus the fiscal parties linked to it.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class DocumentoViagem
    {
        public TipoDocumentoViagem tipo { get; set; }
        public string numero { get; set; }
        public string serie { get; set; }
        public decimal quantidade { get; set; }
        public string especie { get; set; }
        public decimal cubagem { get; set; }
        public string natureza { get; set; }
        public decimal peso { get; set; }
        public decimal mercadoriaValor { get; set; }
        public List<PessoaFiscal> pessoafiscalN { get; set; }

        public DocumentoViagem()
        {
            // The list starts empty, so parties can be added without a null check.
            pessoafiscalN = new List<PessoaFiscal>();
        }
    }
}
