namespace Repositorio.Entidades.IxlaNorWS.PEF.Extratta
{
    /// <summary>
    /// Operação gravada em pagamentoeletronicofrete_retorno.operacao.
    /// </summary>
    public enum TipoProcessamento
    {
        /// <summary>
        /// The integers are what gets stored in operacao, so keep each number when renaming or
        /// adding members.
        /// </summary>
        TransmitirViagem = 1,
        LiquidarViagem = 2,
        ConsultarPagamento = 3
    }
}
