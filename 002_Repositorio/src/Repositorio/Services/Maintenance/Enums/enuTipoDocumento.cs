namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Tipo de documento eletrônico (coluna tipodocumento de documentoeletronicolote).
    /// </summary>
    public enum enuTipoDocumento
    {
        CTe = 2
    }
}
