/*
 * Holds a route's points as a single string.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class Polyline
    {
        public string points { get; set; }
    }
}
