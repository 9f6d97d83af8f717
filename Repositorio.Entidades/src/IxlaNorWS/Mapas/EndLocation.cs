/*
 * Latitude/longitude pair, also used as the northeast corner of Bounds.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class EndLocation
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
