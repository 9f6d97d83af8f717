/*
 * Toll solution; EXTRATTA is 1 and is the only member.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum SolucaoPedagio
    {
        EXTRATTA = 1
    }
}
