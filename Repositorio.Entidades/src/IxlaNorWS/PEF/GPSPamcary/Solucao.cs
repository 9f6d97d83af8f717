/*
 * Wraps the toll solution id; Pedagio creates one by default.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class Solucao
    {
        public SolucaoPedagio id { get; set; }
    }
}
