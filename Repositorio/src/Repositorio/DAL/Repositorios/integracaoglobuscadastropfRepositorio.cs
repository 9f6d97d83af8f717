/*
 * Binds RepositorioBase to the integracaoglobuscadastropf entity and passes the caller's
 * ContextoDados to the base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class integracaoglobuscadastropfRepositorio : RepositorioBase<integracaoglobuscadastropf>
    {
        public integracaoglobuscadastropfRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
