/*
 * Route bounding box given by its northeast and southwest lat/lng corners.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class Bounds
    {
        public EndLocation northeast { get; set; }
        public StartLocation southwest { get; set; }
    }
}
