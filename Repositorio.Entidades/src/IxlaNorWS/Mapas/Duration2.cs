/*
 * Same shape as Duration: display text and an integer value.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class Duration2
    {
        public string text { get; set; }
        public int value { get; set; }
    }
}
