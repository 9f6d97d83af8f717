namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Retorno do Xml que gera a integração com aferineu de veículos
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
        public string mensagem { get; set; }

        /// <summary>
        /// Placa do veículo atualizado
        /// </summary>
        public string placa { get; set; }
        
        /// <summary>
        /// Qtd. páginas para visualização do objeto na consulta de veículo
        /// </summary>
        public int? TotalPaginas { get; set; }

    }
}
