/*
 * Same shape as Distance: display text and an integer value.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class Distance2
    {
        public string text { get; set; }
        public int value { get; set; }
    }
}
