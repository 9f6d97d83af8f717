namespace Repositorio.Services.GerarDocumentoAutomatico.Enums
{
    /// <summary>
    /// Documentos que a emissão automática gera (tipodocumento dos logs e do controle de emissão).
    /// </summary>
    public enum enuTipoDocumentoEmissaoAutomatica
    {
        /// <summary>
        /// Same value as the literal 200 used to find the emission control row removed after
        /// generation.
        /// </summary>
        ProgramacaoEmbarque = 200
    }
}
