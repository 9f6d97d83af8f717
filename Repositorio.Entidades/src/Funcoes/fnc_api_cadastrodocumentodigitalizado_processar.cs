namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// Result shape for a digitized document. conteudoarquivo is a string, so the file content
    /// travels as text. nomearquivo and observacao stay null when absent.
    /// </summary>
    public class fnc_api_cadastrodocumentodigitalizado_processar
    {
        /// <summary>
	    /// False = Sem nenhum erro, True = Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        /// <summary>
	    /// Mensagem caso tenha apresentado algum erro.
        /// </summary>
        public string mensagem { get; set; }

        /// <summary>
	    /// Nome do Arquivo.
        /// </summary>
        public string nomearquivo { get; set; }

        /// <summary>
	    /// Conteúdo do Arquivo.
        /// </summary>
        public string conteudoarquivo { get; set; }

        /// <summary>
	    /// Observação.
        /// </summary>
        public string observacao { get; set; }

    }
}
