/*
 * Duration as display text plus an integer value; same shape as Duration2.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class Duration
    {
        public string text { get; set; }
        public int value { get; set; }
    }
}
