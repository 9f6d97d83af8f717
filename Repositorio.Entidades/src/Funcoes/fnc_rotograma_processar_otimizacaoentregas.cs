/*
 * Holds an error flag and message plus enderecows, documentos and camposadicionais as raw strings;
 * nothing here parses them.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_rotograma_processar_otimizacaoentregas
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string enderecows { get; set; }  
        public string documentos { get; set; }  
        public string camposadicionais { get; set; }
    }
}
