namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    /// <summary>
    /// Keys mix cases (Message, IdErro, placa), and each property name must match the reply as it
    /// is.
    /// </summary>
    public class retEnviarVeiculo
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

        /// <summary>
        /// Placa do veículo
        /// </summary>
        public string placa { get; set; }
    }

    /// <summary>
    /// Plate, RENAVAM and UF of one vehicle.
    /// </summary>
    public class retVeiculoDadosEnvio
    {
        public string Placa { get; set; }

        public string Renavam { get; set; }

        public string Uf { get; set; }
    }
}
