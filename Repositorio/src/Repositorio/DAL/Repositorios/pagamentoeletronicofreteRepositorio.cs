/*
 * Binds RepositorioBase to the pagamentoeletronicofrete entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class pagamentoeletronicofreteRepositorio : RepositorioBase<pagamentoeletronicofrete>
    {
        public pagamentoeletronicofreteRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
