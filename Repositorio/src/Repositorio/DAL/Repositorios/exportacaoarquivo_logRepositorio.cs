/*
 * Binds RepositorioBase to the exportacaoarquivo_log entity and passes the caller's ContextoDados
 * to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class exportacaoarquivo_logRepositorio : RepositorioBase<exportacaoarquivo_log>
    {
        public exportacaoarquivo_logRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
