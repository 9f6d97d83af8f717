/*
 * Binds RepositorioBase to the exportacaoarquivo_arquivobinario entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class exportacaoarquivo_arquivobinarioRepositorio : RepositorioBase<exportacaoarquivo_arquivobinario>
    {
        public exportacaoarquivo_arquivobinarioRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
