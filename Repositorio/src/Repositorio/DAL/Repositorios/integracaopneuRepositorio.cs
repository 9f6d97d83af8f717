/*
 * Binds RepositorioBase to the integracaopneu entity, passing the caller's ContextoDados to the
 * base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneuRepositorio : RepositorioBase<integracaopneu>
    {
        public integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
