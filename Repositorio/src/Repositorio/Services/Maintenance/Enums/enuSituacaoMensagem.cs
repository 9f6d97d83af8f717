namespace Repositorio.Services.Maintenance.Enums
{
    /// <summary>
    /// Situação de um lote de documentos eletrônicos (coluna situacao de documentoeletronicolote).
    /// </summary>
    public enum enuSituacaoMensagem
    {
        /// <summary>
        /// These values are stored in documentoeletronicolote.situacao, so they must stay fixed.
        /// </summary>
        PendenteTransmissao = 1,
        Transmitido = 2,
        Erro = 3
    }
}
