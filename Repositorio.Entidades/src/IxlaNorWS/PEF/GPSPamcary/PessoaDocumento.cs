namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Contratante ou unidade da viagem, identificados pelo documento.
    /// </summary>
    public class PessoaDocumento
    {
        public DocumentoPessoa documento { get; set; }

        /// <summary>
        /// documento is pre-created, so documento.numero can be set without a null check.
        /// </summary>
        public PessoaDocumento()
        {
            documento = new DocumentoPessoa();
        }
    }
}
