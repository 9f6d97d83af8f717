/*
 * Binds RepositorioBase to the integracaopneu_motivotrocapneu entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_motivotrocapneuRepositorio : RepositorioBase<integracaopneu_motivotrocapneu>
    {
        public integracaopneu_motivotrocapneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
