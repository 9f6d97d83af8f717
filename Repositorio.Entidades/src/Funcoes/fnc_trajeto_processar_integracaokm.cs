/*
 * Holds an error flag and message, a nullable grupo, empresa and trajeto key, and percurso as
 * text.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_trajeto_processar_integracaokm
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? trajeto { get; set; }
        public string percurso { get; set; }
    }
}
