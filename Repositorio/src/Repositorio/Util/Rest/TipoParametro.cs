namespace Repositorio.Util
{
    /// <summary>
    /// Onde o RestParametro é colocado na requisição.
    /// </summary>
    public enum TipoParametro
    {
        /// <summary>
        /// RestCliente skips any parameter whose tipo is not Cabecalho.
        /// </summary>
        Cabecalho
    }
}
