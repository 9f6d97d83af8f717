/*
 * Latitude/longitude pair, also used as the southwest corner of Bounds.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class StartLocation
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
