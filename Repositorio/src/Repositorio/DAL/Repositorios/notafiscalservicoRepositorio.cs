/*
 * Binds RepositorioBase to the notafiscalservico entity and passes the caller's ContextoDados to
 * the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class notafiscalservicoRepositorio : RepositorioBase<notafiscalservico>
    {
        public notafiscalservicoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
