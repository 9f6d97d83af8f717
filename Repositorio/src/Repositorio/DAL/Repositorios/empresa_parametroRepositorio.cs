/*
 * Binds RepositorioBase to the empresa_parametro entity and passes the caller's ContextoDados to
 * the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class empresa_parametroRepositorio : RepositorioBase<empresa_parametro>
    {
        public empresa_parametroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
