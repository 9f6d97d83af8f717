namespace Repositorio.Services.PelvivioImportaNotaFiscalSimples.Enums
{
    /// <summary>De onde vem o centro de custo dos itens do EDI CTF (empresa_parametro.utilizarcentrocustoedictf).</summary>
    public enum enuUtilizarCentrocusto
    {
        /// <summary>
        /// Vehicle's own centrocusto.
        /// </summary>
        Veiculo = 1,
        /// <summary>
        /// Row by vehicle type and lotação.
        /// </summary>
        TipoCentrocusto = 2
    }
}
