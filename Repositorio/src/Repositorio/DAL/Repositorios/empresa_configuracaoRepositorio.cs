/*
 * Binds RepositorioBase to the empresa_configuracao entity and passes the caller's ContextoDados
 * to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class empresa_configuracaoRepositorio : RepositorioBase<empresa_configuracao>
    {
        public empresa_configuracaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
