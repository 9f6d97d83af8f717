namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Formato do valor de um parâmetro lido por IxlaNorWS.BuscarParametro.
    /// </summary>
    public enum enuFormatoCampo
    {
        /// <summary>
        /// BuscarParametro returns the raw text for any value other than Inteiro and Boolean.
        /// </summary>
        Texto = 1,
        Inteiro = 2,
        Boolean = 3
    }
}
