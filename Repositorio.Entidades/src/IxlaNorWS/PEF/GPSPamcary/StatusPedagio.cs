/*
 * Toll status: awaiting release (1) or awaiting deliberation and availability (2).
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum StatusPedagio
    {
        AGUARDANDO_LIBERACAO = 1,
        AGUARDANDO_DELIBERACAO_DISPONIBILIZACAO = 2
    }
}
