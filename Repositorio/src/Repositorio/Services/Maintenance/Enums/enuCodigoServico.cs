namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Código de cada serviço (coluna codigoservico de manutencao.logservico e manutencao.gerenciamentoservico).
    /// </summary>
    public enum enuCodigoServico
    {
        /// <summary>
        /// These numbers are stored in codigoservico; renumbering detaches existing log rows from
        /// their service.
        /// </summary>
        TaltaRix = 1,
        IxlaNorWS = 2,
        IDEEService = 3,
        /// <summary>Grafia com "SI" maiúsculo, como os chamadores a usam.</summary>
        PelvivioImportaNotaFiscalSImples = 4,
        PelvivioImportacao = 5,
        GerarDocumentoAutomatico = 6
    }
}
