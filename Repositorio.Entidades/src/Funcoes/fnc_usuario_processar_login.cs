/*
 * Holds only an error flag and a message; erro reads false until set.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_usuario_processar_login
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
    }
}
