/*
 * Binds RepositorioBase to the cadastrointegracao entity and passes the caller's ContextoDados to
 * the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class cadastrointegracaoRepositorio : RepositorioBase<cadastrointegracao>
    {
        public cadastrointegracaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
