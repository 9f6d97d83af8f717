/*
 * Trip document kinds numbered 1 to 5, unlike TipoDocumento, where CTe is 0.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public enum TipoDocumentoViagem
    {
        CTe = 1,
        CTeComplementar = 2,
        MDFeAquaviario = 3,
        NFServicoTransporte = 4,
        ctMultimodal = 5
    }
}
