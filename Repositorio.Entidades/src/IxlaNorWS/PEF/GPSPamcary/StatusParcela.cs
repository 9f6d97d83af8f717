/*
 * Installment status; DEPOSITO_CONFIRMADO is 4, the only member declared.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum StatusParcela
    {
        DEPOSITO_CONFIRMADO = 4
    }
}
