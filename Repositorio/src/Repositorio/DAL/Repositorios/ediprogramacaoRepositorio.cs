/*
 * Binds RepositorioBase to the ediprogramacao entity, passing the caller's ContextoDados to the
 * base constructor.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class ediprogramacaoRepositorio : RepositorioBase<ediprogramacao>
    {
        public ediprogramacaoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
