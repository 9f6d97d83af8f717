/*
 * Binds RepositorioBase to the cadastro_vinculo_parametrotipodocumento entity and passes the
 * caller's ContextoDados to the base constructor without adding members.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class cadastro_vinculo_parametrotipodocumentoRepositorio : RepositorioBase<cadastro_vinculo_parametrotipodocumento>
    {
        public cadastro_vinculo_parametrotipodocumentoRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
