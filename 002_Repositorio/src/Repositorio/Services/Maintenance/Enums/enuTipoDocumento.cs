namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Tipo de documento (colunas tipodocumento dos parâmetros, das pré-notas e das notas simples).
    /// </summary>
    public enum enuTipoDocumento
    {
        NotaFiscalSimples = 40,
        AbastecimentoInterno = 41
    }
}
