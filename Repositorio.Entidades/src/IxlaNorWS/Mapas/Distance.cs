/*
 * Distance as display text plus an integer value; same shape as Distance2.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class Distance
    {
        public string text { get; set; }
        public int value { get; set; }
    }
}
