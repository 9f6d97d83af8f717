namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo
{
    /// <summary>
    /// Same error trio as retConsultaVeiculo, but the message key here is lowercase mensagem.
    /// </summary>
    public class retIntegracaoVeiculo
    {
        /// <summary>
        /// Erro
        /// </summary>
        public bool erro { get; set; }
        /// <summary>
        /// Mensagem
        /// </summary>
        public string mensagem { get; set; }
        /// <summary>
        /// Código Erro do DETRAN
        /// </summary>
        public int? IdErro { get; set; }
    }
}
