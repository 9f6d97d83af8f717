/*
 * Installment subtype: advance 1, balance plus toll 2, toll plus balance 3.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum SubTipoParcela
    {
        ADIANTAMENTO = 1,
        SALDOMAISPEDAGIO = 2,
        PEDAGIOMAISSALDO = 3
    }
}
