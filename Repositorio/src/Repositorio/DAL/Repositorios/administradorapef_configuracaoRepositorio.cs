/*
 * Binds RepositorioBase to the administradorapef_configuracao entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class administradorapef_configuracaoRepositorio : RepositorioBase<administradorapef_configuracao>
    {
        public administradorapef_configuracaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
