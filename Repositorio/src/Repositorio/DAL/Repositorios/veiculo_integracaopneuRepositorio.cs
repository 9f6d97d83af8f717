/*
 * Repository for veiculo_integracaopneu rows over a shared ContextoDados; all of its data access
 * comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class veiculo_integracaopneuRepositorio : RepositorioBase<veiculo_integracaopneu>
    {
        public veiculo_integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
