/*
 * Binds RepositorioBase to the integracaointechlog_programacaoembarque entity and passes the
 * caller's ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaointechlog_programacaoembarqueRepositorio : RepositorioBase<integracaointechlog_programacaoembarque>
    {
        public integracaointechlog_programacaoembarqueRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
