/*
 * Binds RepositorioBase to the exportacaodocumento_destino entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class exportacaodocumento_destinoRepositorio : RepositorioBase<exportacaodocumento_destino>
    {
        public exportacaodocumento_destinoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
