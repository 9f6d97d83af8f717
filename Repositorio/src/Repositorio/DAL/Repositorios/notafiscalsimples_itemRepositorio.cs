/*
 * Binds RepositorioBase to the notafiscalsimples_item entity and passes the caller's ContextoDados
 * to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class notafiscalsimples_itemRepositorio : RepositorioBase<notafiscalsimples_item>
    {
        public notafiscalsimples_itemRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
