namespace Repositorio.Services.PelvivioImportaNotaFiscalSimples.Enums
{
    /// <summary>De onde vem o motorista da pré-nota (empresa_parametro.buscarmotorista).</summary>
    public enum enuBuscarMotorista
    {
        /// <summary>
        /// Motorista from veiculo_motorista by plate.
        /// </summary>
        VeiculoMotorista = 1,
        /// <summary>
        /// Manifesto by plate and date.
        /// </summary>
        ManifestoCiot = 2
    }
}
