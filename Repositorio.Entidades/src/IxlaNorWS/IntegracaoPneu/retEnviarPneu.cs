namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Retorno do Xml que gera a integração com aferineu pneu
    /// </summary>
    public class retEnviarPneu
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
        /// Id da empresa origem
        /// </summary>
        public int grupo { get; set; }

        /// <summary>
        /// Id da empresa destino
        /// </summary>
        public int empresa { get; set; }

        /// <summary>
        /// Núm. de fogo do pneu.
        /// </summary>
        public string numerofogo { get; set; }

        /// <summary>
        /// Codigo externo do pneu
        /// </summary>
        public string codigoexterno { get; set; }
    }
}
