/*
 * Account type: checking (1) or savings (2); 0 names neither.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum TipoConta
    {
        CORRENTE = 1,
        POUPANCA = 2
    }
}
