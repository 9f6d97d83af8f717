/*
 * Binds RepositorioBase to the pagamentoeletronicofrete_composicao entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class pagamentoeletronicofrete_composicaoRepositorio : RepositorioBase<pagamentoeletronicofrete_composicao>
    {
        public pagamentoeletronicofrete_composicaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
