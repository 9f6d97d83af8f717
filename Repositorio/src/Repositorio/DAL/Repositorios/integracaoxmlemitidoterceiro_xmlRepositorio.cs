/*
 * Binds RepositorioBase to the integracaoxmlemitidoterceiro_xml entity and passes the caller's
 * ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaoxmlemitidoterceiro_xmlRepositorio : RepositorioBase<integracaoxmlemitidoterceiro_xml>
    {
        public integracaoxmlemitidoterceiro_xmlRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
