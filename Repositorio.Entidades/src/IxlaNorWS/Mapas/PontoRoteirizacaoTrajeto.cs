/*
 * Declares a class with no members, so instances carry no data.
 */
namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class PontoRoteirizacaoTrajeto
    {
    }
}
