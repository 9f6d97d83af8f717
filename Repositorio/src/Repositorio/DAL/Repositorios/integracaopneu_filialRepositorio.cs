/*
 * Binds RepositorioBase to the integracaopneu_filial entity and passes the caller's ContextoDados
 * to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_filialRepositorio : RepositorioBase<integracaopneu_filial>
    {
        public integracaopneu_filialRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
