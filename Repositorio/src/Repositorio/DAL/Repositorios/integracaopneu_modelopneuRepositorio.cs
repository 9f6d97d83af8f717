/*
 * Binds RepositorioBase to the integracaopneu_modelopneu entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_modelopneuRepositorio : RepositorioBase<integracaopneu_modelopneu>
    {
        public integracaopneu_modelopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
