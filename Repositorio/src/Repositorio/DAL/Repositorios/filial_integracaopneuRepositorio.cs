/*
 * Binds RepositorioBase to the filial_integracaopneu entity and passes the caller's ContextoDados
 * to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class filial_integracaopneuRepositorio : RepositorioBase<filial_integracaopneu>
    {
        public filial_integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
