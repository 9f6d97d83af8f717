namespace Repositorio.Entidades.Helpers.Enums
{
    /// <summary>
    /// CTe = Conhecimento de Transporte Eletrônico, NFe = Nota Fiscal Eletrônica, MDFe = Manifesto Eletrônico de Documentos Fiscais
    /// </summary>
    public enum TipoDocumento
    {
        /// <summary>
        /// The implicit values are 0, 1 and 2; inserting members in between shifts them.
        /// </summary>
        CTe,
        NFe,
        MDFe
    }
}
