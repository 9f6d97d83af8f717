/*
 * Repository for pais rows over a shared ContextoDados; all of its data access comes from
 * RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class paisRepositorio : RepositorioBase<pais>
    {
        public paisRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
