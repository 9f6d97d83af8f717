/*
 * Toll route choice; MAIS_BARATO is 1, so a default 0 names no member.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum CaminhoPedagio
    {
        MAIS_BARATO = 1
    }
}
