/*
 * Binds RepositorioBase to the ediimportacao entity, passing the caller's ContextoDados to the
 * base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class ediimportacaoRepositorio : RepositorioBase<ediimportacao>
    {
        public ediimportacaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
