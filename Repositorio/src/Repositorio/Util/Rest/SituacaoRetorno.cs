namespace Repositorio.Util
{
    /// <summary>
    /// Situação do retorno de uma requisição do RestCliente.
    /// </summary>
    public enum SituacaoRetorno
    {
        /// <summary>
        /// Sucesso is 0, so an unset situacao reads as Sucesso.
        /// </summary>
        Sucesso,
        Erro
    }
}
