/*
 * Repository for valepedagio_parametro rows over a shared ContextoDados; all of its data access
 * comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class valepedagio_parametroRepositorio : RepositorioBase<valepedagio_parametro>
    {
        public valepedagio_parametroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
