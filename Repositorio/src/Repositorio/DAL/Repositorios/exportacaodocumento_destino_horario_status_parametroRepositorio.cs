/*
 * Binds RepositorioBase to the exportacaodocumento_destino_horario_status_parametro entity and
 * passes the caller's ContextoDados to the base constructor, adding no members of its own.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class exportacaodocumento_destino_horario_status_parametroRepositorio : RepositorioBase<exportacaodocumento_destino_horario_status_parametro>
    {
        public exportacaodocumento_destino_horario_status_parametroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
