using System;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.DAL.Repositorios
{
    public class documentoeletronicoloteRepositorio : RepositorioBase<documentoeletronicolote>, IDisposable
    {
        #region Atributos
        /// <summary>Conexão própria, aberta pelo construtor que recebe só o log.</summary>
        private readonly Transacao _TransacaoPropria;
        #endregion Atributos

        public documentoeletronicoloteRepositorio(ContextoDados pContexto)
            : base(pContexto)
        {
        }

        /// <summary>
        /// Abre a sua própria conexão (ConnDB), com pLog recebendo os comandos SQL; fechada no Dispose.
        /// </summary>
        public documentoeletronicoloteRepositorio(Action<string> pLog)
            : this(new Transacao(pLog))
        {
        }

        private documentoeletronicoloteRepositorio(Transacao pTransacao)
            : base(pTransacao.getContext())
        {
            _TransacaoPropria = pTransacao;
        }

        public new void Dispose()
        {
            base.Dispose();
            if (_TransacaoPropria != null)
                _TransacaoPropria.Dispose();
        }
    }
}
