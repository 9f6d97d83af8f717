/*
 * Binds RepositorioBase to the arquivobinario entity, passing the caller's ContextoDados to the
 * base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class arquivobinarioRepositorio : RepositorioBase<arquivobinario>
    {
        public arquivobinarioRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
