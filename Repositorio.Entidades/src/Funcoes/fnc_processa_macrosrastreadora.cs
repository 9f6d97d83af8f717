/*
 * Holds an error flag, a message and exceptionContext, which is camel-cased here, unlike in
 * sibling classes.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_processa_macrosrastreadora
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string exceptionContext { get; set; }
    }
}
