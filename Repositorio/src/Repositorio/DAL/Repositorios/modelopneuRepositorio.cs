/*
 * Binds RepositorioBase to the modelopneu entity, passing the caller's ContextoDados to the base
 * constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class modelopneuRepositorio : RepositorioBase<modelopneu>
    {
        public modelopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
