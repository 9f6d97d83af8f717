/*
 * Holds only an error flag, false by default, and a message.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_trajeto_processar_integracao
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
    }
}
