/*
 * Binds RepositorioBase to the administradorapef_urlwebservice entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class administradorapef_urlwebserviceRepositorio : RepositorioBase<administradorapef_urlwebservice>
    {
        public administradorapef_urlwebserviceRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
