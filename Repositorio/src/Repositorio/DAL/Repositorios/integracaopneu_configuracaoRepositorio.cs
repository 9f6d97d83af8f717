/*
 * Binds RepositorioBase to the integracaopneu_configuracao entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_configuracaoRepositorio : RepositorioBase<integracaopneu_configuracao>
    {
        public integracaopneu_configuracaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
