/*
 * Binds RepositorioBase to the exportacaoarquivo entity and passes the caller's ContextoDados to
 * the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class exportacaoarquivoRepositorio : RepositorioBase<exportacaoarquivo>
    {
        public exportacaoarquivoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
