/*
 * Holds an error flag and message plus nullable grupo, empresa, filial and sequencia, with veiculo
 * as a string.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_veiculo_retornar_rotograma
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public string veiculo { get; set; }
        public int? sequencia { get; set; }
    }
}
