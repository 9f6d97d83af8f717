namespace Repositorio.Entidades.Helpers.Enums
{
    /// <summary>
    /// CTe = Conhecimento de Transporte Eletrônico, NFe = Nota Fiscal Eletrônica
    /// </summary>
    public enum TipoDocumento
    {
        CTe,
        NFe
    }
}
