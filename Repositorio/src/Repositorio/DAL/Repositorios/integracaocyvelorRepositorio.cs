/*
 * Binds RepositorioBase to the integracaocyvelor entity and passes the caller's ContextoDados to
 * the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaocyvelorRepositorio : RepositorioBase<integracaocyvelor>
    {
        public integracaocyvelorRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
