namespace Repositorio.Entidades.IxlaNorWS.IntegracaoPneu
{
    /// <summary>
    /// Retorno do Xml que gera a integração com aferineu filial
    /// </summary>
    public class retEnviarFilial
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
        /// Id da filial
        /// </summary>
        public int filial { get; set; }

        /// <summary>
        /// Codigo externo da filial
        /// </summary>
        public string codigoexterno { get; set; }
    }
}
