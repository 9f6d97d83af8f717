/*
 * Binds RepositorioBase to the conhecimento_documentoanterior entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class conhecimento_documentoanteriorRepositorio : RepositorioBase<conhecimento_documentoanterior>
    {
        public conhecimento_documentoanteriorRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
