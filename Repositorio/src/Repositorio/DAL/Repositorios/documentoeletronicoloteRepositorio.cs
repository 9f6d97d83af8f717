using System;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    /// <summary>
    /// Can be built on a caller's ContextoDados or on the base log constructor. It adds no queries
    /// of its own.
    /// </summary>
    public class documentoeletronicoloteRepositorio : RepositorioBase<documentoeletronicolote>
    {
        public documentoeletronicoloteRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>Com conexão própria (ConnDB), pLog recebendo os comandos SQL; fechada no Dispose.</summary>
        public documentoeletronicoloteRepositorio(Action<string> pLog)
            : base(pLog)
        {
        }
    }
}
