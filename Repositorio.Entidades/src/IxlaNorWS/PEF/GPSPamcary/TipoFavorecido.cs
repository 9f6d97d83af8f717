/*
 * Payee type: driver (1) or owner (2); Favorecido.tipo gives 0 when tipoStr is not a number.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum TipoFavorecido
    {
        CONDUTOR = 1,
        PROPRIETARIO = 2
    }
}
