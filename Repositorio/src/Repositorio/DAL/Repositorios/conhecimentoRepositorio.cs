/*
 * Binds RepositorioBase to the conhecimento entity, passing the caller's ContextoDados to the base
 * constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class conhecimentoRepositorio : RepositorioBase<conhecimento>
    {
        public conhecimentoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
