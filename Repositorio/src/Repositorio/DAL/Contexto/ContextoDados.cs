/*
 * Wraps a Transacao so repositories and function classes can run SQL through one object.
 * ContextoDatabase turns {0}, {1}... markers into @p0, @p1..., asks the Transacao for a command
 * carrying matching p0, p1... parameters, and maps the rows with Mapeamento. Every command
 * therefore runs on the Transacao's open connection, and inside its transaction once Begin has
 * been called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Repositorio.DAL.Contexto
{
    /// <summary>
    /// Contexto que os repositórios e as funções recebem de Transacao.getContext().
    /// </summary>
    public class ContextoDados : IDisposable
    {
        public Transacao Transacao { get; private set; }
        public ContextoDatabase Database { get; private set; }

        public ContextoDados(Transacao pTransacao)
        {
            Transacao = pTransacao;
            Database = new ContextoDatabase(pTransacao);
        }

        /// <summary>
        /// Disposing does nothing, because the connection and the transaction belong to the
        /// Transacao.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ContextoDatabase
    {
        private readonly Transacao _Transacao;

        public ContextoDatabase(Transacao pTransacao)
        {
            _Transacao = pTransacao;
        }

        /// <summary>
        /// Executa o SQL; os marcadores {0}, {1}... viram parâmetros.
        /// </summary>
        public IEnumerable<T> SqlQuery<T>(string pSql, params object[] pParametros)
        {
            using (var _Comando = _Transacao.CriarComando(TrocarMarcadores(pSql, pParametros), pParametros))
            using (var _Leitor = _Comando.ExecuteReader())
            {
                var _Ler = Mapeamento.Leitor<T>();
                var _Lista = new List<T>();
                while (_Leitor.Read())
                    _Lista.Add(_Ler(_Leitor));
                // The list is filled before the reader and command are closed, so the result can
                // still be read after the using blocks end.
                return _Lista;
            }
        }

        public int ExecuteSqlCommand(string pSql, params object[] pParametros)
        {
            using (var _Comando = _Transacao.CriarComando(TrocarMarcadores(pSql, pParametros), pParametros))
                return _Comando.ExecuteNonQuery();
        }

        internal static string TrocarMarcadores(string pSql, object[] pParametros)
        {
            if (pParametros == null || pParametros.Length == 0)
                return pSql;
            // Only markers whose index is below the argument count are renamed. With two
            // arguments, "{0} and {2}" becomes "@p0 and {2}", so a marker with no matching
            // parameter stays literal.
            return Regex.Replace(pSql, @"\{(\d+)\}", m => int.Parse(m.Groups[1].Value) < pParametros.Length ? "@p" + m.Groups[1].Value : m.Value);
        }
    }
}
