/*
 * Repository for tipoveiculo_integracaopneu rows over a shared ContextoDados; all of its data
 * access comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class tipoveiculo_integracaopneuRepositorio : RepositorioBase<tipoveiculo_integracaopneu>
    {
        public tipoveiculo_integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
