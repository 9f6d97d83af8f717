/*
 * Repository for produtodistribuicao_licenca rows over a shared ContextoDados; all of its data
 * access comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class produtodistribuicao_licencaRepositorio : RepositorioBase<produtodistribuicao_licenca>
    {
        public produtodistribuicao_licencaRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
