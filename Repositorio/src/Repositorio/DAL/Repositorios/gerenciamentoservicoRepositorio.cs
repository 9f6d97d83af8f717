/*
 * Binds RepositorioBase to the gerenciamentoservico entity and passes the caller's ContextoDados
 * to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class gerenciamentoservicoRepositorio : RepositorioBase<gerenciamentoservico>
    {
        public gerenciamentoservicoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
