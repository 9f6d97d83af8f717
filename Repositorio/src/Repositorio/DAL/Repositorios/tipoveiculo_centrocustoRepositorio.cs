/*
 * Repository for tipoveiculo_centrocusto rows over a shared ContextoDados; all of its data access
 * comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class tipoveiculo_centrocustoRepositorio : RepositorioBase<tipoveiculo_centrocusto>
    {
        public tipoveiculo_centrocustoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
