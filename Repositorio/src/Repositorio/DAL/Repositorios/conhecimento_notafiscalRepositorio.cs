/*
 * Binds RepositorioBase to the conhecimento_notafiscal entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class conhecimento_notafiscalRepositorio : RepositorioBase<conhecimento_notafiscal>
    {
        public conhecimento_notafiscalRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
