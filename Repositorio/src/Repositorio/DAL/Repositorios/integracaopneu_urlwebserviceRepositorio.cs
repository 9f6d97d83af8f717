/*
 * Binds RepositorioBase to the integracaopneu_urlwebservice entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_urlwebserviceRepositorio : RepositorioBase<integracaopneu_urlwebservice>
    {
        public integracaopneu_urlwebserviceRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
