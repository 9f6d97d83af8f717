/*
 * Latitude/longitude pair with the same shape as StartLocation.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class StartLocation2
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
