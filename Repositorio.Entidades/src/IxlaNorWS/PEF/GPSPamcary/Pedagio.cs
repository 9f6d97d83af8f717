/*
 * Toll options for a trip: route and UF flags, solution, route choice, round trip, status and
 * amount.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Pedagio
    {
        public bool obterRota { get; set; }
        public Solucao solucao { get; set; }
        public CaminhoPedagio caminho { get; set; }
        public bool idaVolta { get; set; }
        public bool roteirizar { get; set; }
        public bool obterPraca { get; set; }
        public bool obterUF { get; set; }
        public StatusPedagio statusId { get; set; }
        public decimal valor { get; set; }

        public Pedagio()
        {
            // solucao starts as a new Solucao whose id is 0 until set, which names no
            // SolucaoPedagio member.
            solucao = new Solucao();
        }
    }
}
