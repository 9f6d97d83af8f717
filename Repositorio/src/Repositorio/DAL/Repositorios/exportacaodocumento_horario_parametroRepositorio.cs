/*
 * Binds RepositorioBase to the exportacaodocumento_horario_parametro entity and passes the
 * caller's ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class exportacaodocumento_horario_parametroRepositorio : RepositorioBase<exportacaodocumento_horario_parametro>
    {
        public exportacaodocumento_horario_parametroRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
