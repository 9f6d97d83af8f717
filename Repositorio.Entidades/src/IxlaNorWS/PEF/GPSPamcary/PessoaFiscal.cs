namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    /// <summary>
    /// Remetente, destinatário ou consignatário de um documento da viagem.
    /// </summary>
    public class PessoaFiscal
    {
        public TipoPessoFiscal tipo { get; set; }
        public DocumentoPessoa documento { get; set; }
        public string nome { get; set; }
        public Endereco endereco { get; set; }

        /// <summary>
        /// documento and endereco are pre-created, and endereco in turn brings an empty cidade, so
        /// the nested chain is never null.
        /// </summary>
        public PessoaFiscal()
        {
            documento = new DocumentoPessoa();
            endereco = new Endereco();
        }
    }
}
