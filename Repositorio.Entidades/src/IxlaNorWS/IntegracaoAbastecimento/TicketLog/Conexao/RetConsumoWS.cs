/*
 * Outcome of one fuelling-service call. It keeps the sent and received JSON text along with the
 * error flag and message.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento.TicketLog.Conexao
{
    public class RetConsumoWS
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string jsonEnvio { get; set; }
        public string jsonRetorno { get; set; }
    }
}
