/*
 * Binds RepositorioBase to the exportacaodocumento_destino_horario_status entity and passes the
 * caller's ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class exportacaodocumento_destino_horario_statusRepositorio : RepositorioBase<exportacaodocumento_destino_horario_status>
    {
        public exportacaodocumento_destino_horario_statusRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
