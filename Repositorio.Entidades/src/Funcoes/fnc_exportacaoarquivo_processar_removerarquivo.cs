/*
 * Result of the file-removal processing step: an error flag, its message and the exception context
 * text.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_exportacaoarquivo_processar_removerarquivo
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string exceptioncontext { get; set; }
    }
}
