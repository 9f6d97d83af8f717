namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Tipo de documento (coluna tipodocumento de documentoeletronicolote, dos parâmetros, das pré-notas e das notas simples,
    /// e do controle de emissão automática).
    /// </summary>
    public enum enuTipoDocumento
    {
        /// <summary>
        /// These values are stored as tipodocumento codes, hence the gaps; do not renumber them.
        /// </summary>
        CTe = 2,
        NotaFiscalSimples = 40,
        AbastecimentoInterno = 41,
        Programacaoembarque = 200
    }
}
