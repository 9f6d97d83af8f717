namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Retorno do Xml que gera a integração com aferineu do modelo de pneu
    /// </summary>
    public class retEnviarModeloPneu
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
        /// Código do modelo do pneu
        /// </summary>
        public string codigo { get; set; }

        /// <summary>
        /// Codigo externo do modelo
        /// </summary>
        public string codigoexterno { get; set; }
    }
}
