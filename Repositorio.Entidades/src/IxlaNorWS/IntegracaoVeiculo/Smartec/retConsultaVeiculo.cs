namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    /// <summary>
    /// IdErro is nullable, so a reply without a DETRAN code stays null, not 0.
    /// </summary>
    public class retConsultaVeiculo
    {
        /// <summary>
        /// Erro
        /// </summary>
        public bool erro { get; set; }
        /// <summary>
        /// Mensagem
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Código Erro do DETRAN
        /// </summary>
        public int? IdErro { get; set; }
    }
}
