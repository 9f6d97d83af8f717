/*
 * Binds RepositorioBase to the filial entity, passing the caller's ContextoDados to the base
 * constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class filialRepositorio : RepositorioBase<filial>
    {
        public filialRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
