/*
 * Binds RepositorioBase to the cadastro_vinculo_parametro entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class cadastro_vinculo_parametroRepositorio : RepositorioBase<cadastro_vinculo_parametro>
    {
        public cadastro_vinculo_parametroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
