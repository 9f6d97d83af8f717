/*
 * Repository for unidade rows over a shared ContextoDados; all of its data access comes from
 * RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class unidadeRepositorio : RepositorioBase<unidade>
    {
        public unidadeRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
