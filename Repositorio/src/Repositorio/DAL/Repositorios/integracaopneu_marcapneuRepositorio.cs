/*
 * Binds RepositorioBase to the integracaopneu_marcapneu entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_marcapneuRepositorio : RepositorioBase<integracaopneu_marcapneu>
    {
        public integracaopneu_marcapneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
