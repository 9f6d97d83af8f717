/*
 * PEF document kinds, numbered 0 to 9 by position, since no member has an explicit value.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF
{
    public enum TipoDocumento
    {
        CTe,
        CTeComplementar,
        CTeSimp,
        CTeAnulacao,
        NFie,
        MDFeAquaviario,
        MDFeFerroviario,
        MDFeRodoviario,
        NFs,
        ctMultiModal
    }
}
