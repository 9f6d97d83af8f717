namespace Repositorio.DAL.Contexto
{
    /// <summary>
    /// O que os serviços que recebem uma transação aberta por outro usam dela: o contexto de dados.
    /// </summary>
    public interface ITransacao
    {
        /// <summary>
        /// Repeated calls on a Transacao return the same context, created on first use.
        /// </summary>
        ContextoDados getContext();
    }
}
