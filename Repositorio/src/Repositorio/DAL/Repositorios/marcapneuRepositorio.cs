/*
 * Binds RepositorioBase to the marcapneu entity, passing the caller's ContextoDados to the base
 * constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class marcapneuRepositorio : RepositorioBase<marcapneu>
    {
        public marcapneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
