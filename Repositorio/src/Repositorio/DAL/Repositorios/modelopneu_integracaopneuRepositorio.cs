/*
 * Binds RepositorioBase to the modelopneu_integracaopneu entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class modelopneu_integracaopneuRepositorio : RepositorioBase<modelopneu_integracaopneu>
    {
        public modelopneu_integracaopneuRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
