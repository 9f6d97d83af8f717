/*
 * Holds an error flag and message plus exceptioncontext text; erro reads false until set.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_ocorrenciarastreamento_processarretornomacroenvio
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string exceptioncontext { get; set; }
    }
}
