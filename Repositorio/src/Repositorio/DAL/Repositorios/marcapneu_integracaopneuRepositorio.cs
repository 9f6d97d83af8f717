/*
 * Binds RepositorioBase to the marcapneu_integracaopneu entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class marcapneu_integracaopneuRepositorio : RepositorioBase<marcapneu_integracaopneu>
    {
        public marcapneu_integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
