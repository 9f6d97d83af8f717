/*
 * Binds RepositorioBase to the integracaopneu_tipoveiculo entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaopneu_tipoveiculoRepositorio : RepositorioBase<integracaopneu_tipoveiculo>
    {
        public integracaopneu_tipoveiculoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
