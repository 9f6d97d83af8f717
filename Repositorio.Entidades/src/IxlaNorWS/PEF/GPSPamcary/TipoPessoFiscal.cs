/*
 * Role of a fiscal party on a trip document: sender, recipient or consignee.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum TipoPessoFiscal
    {
        REMETENTE = 1,
        DESTINATARIO = 2,
        CONSIGNATARIO = 3
    }
}
