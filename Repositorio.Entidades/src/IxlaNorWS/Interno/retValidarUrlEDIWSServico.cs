namespace Repositorio.Entidades.IxlaNorWS.Interno
{
    /// <summary>
    /// Version and URL of the service that validated the token, both as received text.
    /// </summary>
    public class retValidarUrlEDIWSServico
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
        /// Versao da API
        /// </summary>
        public string versaoediws { get; set; }

        /// <summary>
        /// Url da API que esta validando o token
        /// </summary>
        public string urlvalidacaows { get; set; }

    }
}
