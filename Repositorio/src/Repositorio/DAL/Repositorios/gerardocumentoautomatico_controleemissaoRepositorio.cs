/*
 * Binds RepositorioBase to the gerardocumentoautomatico_controleemissao entity and passes the
 * caller's ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class gerardocumentoautomatico_controleemissaoRepositorio : RepositorioBase<gerardocumentoautomatico_controleemissao>
    {
        public gerardocumentoautomatico_controleemissaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
