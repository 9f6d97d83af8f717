/*
 * Holds an error flag, a message and context text, with erro false by default.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_rotograma_processar_atualizacao
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string context { get; set; }
    }
}
