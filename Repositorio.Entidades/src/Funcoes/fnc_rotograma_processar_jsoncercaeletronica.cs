/*
 * Holds an error flag and message plus percursotrajeto, camposadicionais and enderecows, all plain
 * strings with no parsing here.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_rotograma_processar_jsoncercaeletronica
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string percursotrajeto { get; set; }
        public string camposadicionais { get; set; }
        public string enderecows { get; set; }  
    }
}
