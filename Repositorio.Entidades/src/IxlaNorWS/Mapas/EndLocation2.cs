/*
 * Latitude/longitude pair with the same shape as EndLocation.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class EndLocation2
    {
        public double lat { get; set; }
        public double lng { get; set; }
    }
}
