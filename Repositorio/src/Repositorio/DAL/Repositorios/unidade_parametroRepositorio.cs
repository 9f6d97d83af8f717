/*
 * Repository for unidade_parametro rows over a shared ContextoDados; all of its data access comes
 * from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class unidade_parametroRepositorio : RepositorioBase<unidade_parametro>
    {
        public unidade_parametroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
