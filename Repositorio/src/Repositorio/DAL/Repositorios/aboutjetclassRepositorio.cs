/*
 * Binds RepositorioBase to the aboutjetclass entity, passing the caller's ContextoDados to the
 * base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class aboutjetclassRepositorio : RepositorioBase<aboutjetclass>
    {
        public aboutjetclassRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
