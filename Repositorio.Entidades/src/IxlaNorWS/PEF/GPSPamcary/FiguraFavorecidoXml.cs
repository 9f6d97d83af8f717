/*
 * ADIANTAMENTO is 1 and is the only member, so a default 0 names none.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum FiguraFavorecidoXml
    {
        ADIANTAMENTO = 1
    }
}
