/*
 * Binds RepositorioBase to the logservico entity, passing the caller's ContextoDados to the base
 * constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class logservicoRepositorio : RepositorioBase<logservico>
    {
        public logservicoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
