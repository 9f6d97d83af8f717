/*
 * Binds RepositorioBase to the cidade_parametro entity and passes the caller's ContextoDados to
 * the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class cidade_parametroRepositorio : RepositorioBase<cidade_parametro>
    {
        public cidade_parametroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
