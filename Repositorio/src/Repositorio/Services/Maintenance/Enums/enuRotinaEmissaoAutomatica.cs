namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Rotinas da emissão automática de documentos (contexto do log de GravarLogDocumentoAutomatico; o valor de
    /// GerarProgramacaoEmbarqueApartirColeta marca em gerardocumentoautomatico.gerarprogramacaoembarque o registro já processado).
    /// </summary>
    public enum enuRotinaEmissaoAutomatica
    {
        /// <summary>
        /// The member name, not the number, is written into logservico.contexto, so renaming a
        /// member changes the logged text.
        /// </summary>
        GerarDocumentoAutomatico = 1,
        GerarProgramacaoEmbarqueApartirColeta = 2,
        arquivopostadoATM = 3
    }
}
