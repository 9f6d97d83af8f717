/*
 * Binds RepositorioBase to the integracaopneu_afericoes entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_afericoesRepositorio : RepositorioBase<integracaopneu_afericoes>
    {
        public integracaopneu_afericoesRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
