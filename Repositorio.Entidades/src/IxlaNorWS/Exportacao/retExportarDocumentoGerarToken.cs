/*
 * Result of a token request: an error flag, a message, the token, and its generation and validity
 * dates as strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.Exportacao
{
    public class retExportarDocumentoGerarToken
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string token { get; set; }
        public string dtGerador { get; set; }
        public string dtValidade { get; set; }
        /// <summary>
        /// tipo is a string here, while the request class holds tipo as an int.
        /// </summary>
        public string tipo { get; set; }
    }
}
