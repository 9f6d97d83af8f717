/*
 * Binds RepositorioBase to the gerardocumentoautomatico entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class gerardocumentoautomaticoRepositorio : RepositorioBase<gerardocumentoautomatico>
    {
        public gerardocumentoautomaticoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
