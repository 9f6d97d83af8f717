namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Retorno do Xml que gera a integração com aferineu marca do pneu
    /// </summary>
    public class retEnviarMarcaPneu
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
        /// Código da marca do pneu
        /// </summary>
        public string codigo { get; set; }

        /// <summary>
        /// Codigo externo da Marca
        /// </summary>
        public string codigoexterno { get; set; }
    }
}
