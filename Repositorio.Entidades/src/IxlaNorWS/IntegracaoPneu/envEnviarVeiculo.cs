namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Envio do Xml que gera a integração com aferineu de veículos
    /// </summary>
    public class envEnviarVeiculo
    {
        /// <summary>
        /// Identifica a conta de destino da integração
        /// </summary>
        public int idcontaintegracaopneu { get; set; }

        /// <summary>
        /// Placa do veículo para buscar a composição de pneus específica
        /// </summary>
        public string placa { get; set; }

        /// <summary>
        /// Identifica se é para enviar o comando sincronizar pneu no WS quando a chamada em questão ocorre dentro da integração de pneu.
        /// (Este parâmetro não faz parte da API da Aferineu, é apenas um parâmetro interno da integração de pneu)
        /// </summary>
        public bool enviarsincronizarpneu { get; set; }
    }
}
