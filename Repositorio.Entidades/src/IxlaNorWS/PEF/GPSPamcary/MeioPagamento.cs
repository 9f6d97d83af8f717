/*
 * Payment means: card (1) or bank account (2); 0 names neither.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum MeioPagamento
    {
        CARTAO = 1,
        CONTA = 2
    }
}
