namespace Repositorio.Services.TaltaRix
{
    /// <summary>
    /// Resultado do envio de um registro de exportação arquivo.
    /// </summary>
    public class retProcessarRegistro
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        /// <summary>Message-ID do e-mail enviado.</summary>
        public string idmensagem { get; set; }
    }
}
