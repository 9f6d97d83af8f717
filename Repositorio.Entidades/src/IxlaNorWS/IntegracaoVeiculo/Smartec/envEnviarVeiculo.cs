namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    /// <summary>
    /// Envio dos dados para a Rota Enviar Veiculo
    /// </summary>
    public class envEnviarVeiculo
    {
        /// <summary>
        /// Placa do Veículo a ser pesquisado. ATENÇÃO: Consultar SEM HÍFEN e SEM CARACTERES (exemplo: para consulta de ABA0123, você deve; digitar ABA0123 (todos maiusculos) na transação
        /// </summary>
        public string placa { get; set; }

        /// <summary>
        /// RENAVAM do Veículo
        /// </summary>
        public string renavam { get; set; }

        /// <summary>
        /// UF do Veículo (ex RS)
        /// </summary>
        public string uf { get; set; }

        /// <summary>
        /// Frota do Veículo
        /// </summary>
        public string frota { get; set; }

        /// <summary>
        /// Prefixo do Veículo
        /// </summary>
        public string prefixo { get; set; }

        /// <summary>
        /// Tipo de Veículo (ex. 32)
        /// </summary>
        public string tipo { get; set; }

        /// <summary>
        /// Identificador único do cliente na Antt
        /// </summary>
        public string token { get; set; }
    }
}
