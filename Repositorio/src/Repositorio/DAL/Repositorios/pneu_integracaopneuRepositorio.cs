/*
 * Repository for pneu_integracaopneu rows over a shared ContextoDados; all of its data access
 * comes from RepositorioBase unchanged.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class pneu_integracaopneuRepositorio : RepositorioBase<pneu_integracaopneu>
    {
        public pneu_integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
