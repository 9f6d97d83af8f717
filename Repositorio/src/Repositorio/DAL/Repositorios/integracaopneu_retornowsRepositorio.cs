/*
 * Binds RepositorioBase to the integracaopneu_retornows entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_retornowsRepositorio : RepositorioBase<integracaopneu_retornows>
    {
        public integracaopneu_retornowsRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
