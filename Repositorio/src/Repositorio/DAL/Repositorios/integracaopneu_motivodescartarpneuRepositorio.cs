/*
 * Binds RepositorioBase to the integracaopneu_motivodescartarpneu entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_motivodescartarpneuRepositorio : RepositorioBase<integracaopneu_motivodescartarpneu>
    {
        public integracaopneu_motivodescartarpneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
