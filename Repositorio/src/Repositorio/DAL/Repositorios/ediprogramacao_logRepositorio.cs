/*
 * Binds RepositorioBase to the ediprogramacao_log entity and passes the caller's ContextoDados to
 * the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class ediprogramacao_logRepositorio : RepositorioBase<ediprogramacao_log>
    {
        public ediprogramacao_logRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
