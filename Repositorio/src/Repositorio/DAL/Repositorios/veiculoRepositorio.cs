/*
 * Repository for veiculo rows over a shared ContextoDados; all of its data access comes from
 * RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class veiculoRepositorio : RepositorioBase<veiculo>
    {
        public veiculoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
