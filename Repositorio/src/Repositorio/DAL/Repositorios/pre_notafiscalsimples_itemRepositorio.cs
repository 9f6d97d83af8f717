/*
 * Repository for pre_notafiscalsimples_item rows over a shared ContextoDados; all of its data
 * access comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class pre_notafiscalsimples_itemRepositorio : RepositorioBase<pre_notafiscalsimples_item>
    {
        public pre_notafiscalsimples_itemRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
