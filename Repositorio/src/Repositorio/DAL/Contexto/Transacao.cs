/*
 * Owns one open Npgsql connection and at most one transaction on it. Every command built by
 * CriarComando is bound to both, so work done through the shared ContextoDados joins the
 * transaction while one is open. Begin is ignored while a transaction is already open, and Commit
 * and Rollback do nothing without one. Dispose rolls back any transaction still open and then
 * closes the connection.
 */
using System;
using System.Configuration;
using Npgsql;

namespace Repositorio.DAL.Contexto
{
    /// <summary>
    /// Conexão com o PostgreSQL (connection string ConnDB) e, após Begin, a sua transação.
    /// </summary>
    public class Transacao : IDisposable, ITransacao
    {
        #region Propriedades
        internal NpgsqlConnection Conexao { get; private set; }
        internal NpgsqlTransaction TransacaoAtual { get; private set; }
        internal Action<string> ProcedureLog { get; private set; }
        private ContextoDados _Contexto;
        #endregion Propriedades

        #region Construtores
        public Transacao()
            : this(ConfigurationManager.ConnectionStrings["ConnDB"].ConnectionString)
        {
        }

        public Transacao(Action<string> pLog)
            : this()
        {
            ProcedureLog = pLog;
        }

        public Transacao(string pConnectionString)
        {
            Conexao = new NpgsqlConnection(pConnectionString);
            // The connection opens here and stays open until Dispose.
            Conexao.Open();
        }
        #endregion Construtores

        #region Métodos
        public ContextoDados getContext()
        {
            // Each Transacao creates one ContextoDados on first use, and every caller shares it.
            if (_Contexto == null)
                _Contexto = new ContextoDados(this);
            return _Contexto;
        }

        public void SetProcedureLog(Action<string> pLog)
        {
            ProcedureLog = pLog;
        }

        public void Begin()
        {
            if (TransacaoAtual == null)
                TransacaoAtual = Conexao.BeginTransaction();
        }

        public void Commit()
        {
            if (TransacaoAtual != null)
            {
                TransacaoAtual.Commit();
                TransacaoAtual.Dispose();
                TransacaoAtual = null;
            }
        }

        public void Rollback()
        {
            if (TransacaoAtual != null)
            {
                TransacaoAtual.Rollback();
                TransacaoAtual.Dispose();
                TransacaoAtual = null;
            }
        }

        internal NpgsqlCommand CriarComando(string pSql, params object[] pParametros)
        {
            // TransacaoAtual is null outside Begin and Commit or Rollback, and then the command
            // runs outside any transaction.
            var _Comando = new NpgsqlCommand(pSql, Conexao, TransacaoAtual);
            // Parameters are named p0, p1... to match the @p markers written by
            // ContextoDatabase.TrocarMarcadores.
            for (int i = 0; pParametros != null && i < pParametros.Length; i++)
                _Comando.Parameters.AddWithValue("p" + i, Mapeamento.ValorParametro(pParametros[i]));
            if (ProcedureLog != null)
            {
                // Exceptions from the log callback are caught, so logging cannot stop the command.
                try { ProcedureLog(pSql); } catch { }
            }
            return _Comando;
        }

        public void Dispose()
        {
            // Work that was not committed is rolled back before the connection closes.
            if (TransacaoAtual != null)
                Rollback();
            if (Conexao != null)
            {
                Conexao.Dispose();
                Conexao = null;
            }
        }
        #endregion Métodos
    }
}
