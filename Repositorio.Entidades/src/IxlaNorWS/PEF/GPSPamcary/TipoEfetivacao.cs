/*
 * Settlement type; MESMO_DIA, value 1, is the only member.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum TipoEfetivacao
    {
        MESMO_DIA = 1
    }
}
