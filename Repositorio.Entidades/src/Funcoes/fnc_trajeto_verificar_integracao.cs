/*
 * Holds an error flag and message plus a nullable grupo, empresa and trajeto key.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_trajeto_verificar_integracao
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? trajeto { get; set; }
    }
}
