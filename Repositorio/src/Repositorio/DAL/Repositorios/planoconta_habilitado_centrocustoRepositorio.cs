/*
 * Repository for planoconta_habilitado_centrocusto rows over a shared ContextoDados; all queries
 * and saves are the ones RepositorioBase provides.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class planoconta_habilitado_centrocustoRepositorio : RepositorioBase<planoconta_habilitado_centrocusto>
    {
        public planoconta_habilitado_centrocustoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
