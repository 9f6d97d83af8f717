namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Tipo de documento (coluna tipodocumento dos logs e de gerardocumentoautomatico_controleemissao).
    /// </summary>
    public enum enuTipoDocumento
    {
        Programacaoembarque = 200
    }
}
