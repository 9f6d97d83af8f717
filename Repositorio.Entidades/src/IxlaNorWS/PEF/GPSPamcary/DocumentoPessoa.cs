/*
 * Document type plus number, used by PessoaDocumento and PessoaFiscal.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class DocumentoPessoa
    {
        public TipoDocumentoPessoa tipo { get; set; }
        public string numero { get; set; }
    }
}
