/*
 * Repository for unidade_sslprotocols rows over a shared ContextoDados; all of its data access
 * comes from RepositorioBase.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class unidade_sslprotocolsRepositorio : RepositorioBase<unidade_sslprotocols>
    {
        public unidade_sslprotocolsRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }
    }
}
