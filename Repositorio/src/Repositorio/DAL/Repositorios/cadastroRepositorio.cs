/*
 * Binds RepositorioBase to the cadastro entity, passing the caller's ContextoDados to the base
 * constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class cadastroRepositorio : RepositorioBase<cadastro>
    {
        public cadastroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
