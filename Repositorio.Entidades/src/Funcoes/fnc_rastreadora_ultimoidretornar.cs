/*
 * Returns an error flag, mensagem, exceptioncontext and ultimoid, which is held as a string rather
 * than a number.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_rastreadora_ultimoidretornar
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string exceptioncontext { get; set; }
        public string ultimoid { get; set; }
    }
}
