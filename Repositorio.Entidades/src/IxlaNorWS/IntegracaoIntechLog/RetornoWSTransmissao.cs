/*
 * Outcome of one transmission: flags, a message, the sent and returned JSON text, and the
 * PendentesMotorista, PendentesEmbarcador and PendentesTransportadora strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog
{
    public class RetornoWSTransmissao
    {
        /// <summary>
        /// Erro and Sucesso are separate flags, and this class has no rule linking them.
        /// </summary>
        public bool Erro { get; set; }

        public string Mensagem { get; set; }

        public bool Sucesso { get; set; }

        public string JsonEnvio { get; set; }

        public string JsonRetorno { get; set; }

        public string PendentesMotorista { get; set; }

        public string PendentesEmbarcador { get; set; }

        public string PendentesTransportadora { get; set; }
    }
}
