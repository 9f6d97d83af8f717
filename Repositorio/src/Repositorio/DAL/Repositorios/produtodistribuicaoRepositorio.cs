/*
 * Repository for produtodistribuicao rows over a shared ContextoDados; all of its data access
 * comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class produtodistribuicaoRepositorio : RepositorioBase<produtodistribuicao>
    {
        public produtodistribuicaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
