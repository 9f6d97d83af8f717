/*
 * Describes one position: numeroeixo and posicaoeixo, descricaoeixo and abreviacaoeixo labels, the
 * numerofogo and an estepe int. Posicao, grupo and empresa are nullable.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_pneu_retornar_posicoes
    {
        public int? posicao { get; set; }
        public int numeroeixo { get; set; }
        public int posicaoeixo { get; set; }
        public string descricaoeixo { get; set; }
        public string abreviacaoeixo { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public string numerofogo { get; set; }
        public string descricaoposicao { get; set; }
        public int estepe { get; set; }
    }
}
