/*
 * Reads rows of an entity class through ContextoDatabase and queues inserts, updates and deletes
 * as closures. These run in the order they were queued, and only when SaveAll is called. The
 * repository either shares a caller's ContextoDados, and so its transaction, or opens its own
 * Transacao from the log-only constructor and closes it in Dispose or in the finalizer. All SQL is
 * built from Mapeamento, with values sent as numbered parameters. Queries return buffered lists,
 * so filtering in Get happens in memory after the whole table has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Npgsql;
using Repositorio.DAL.Contexto;

namespace Repositorio.DAL.Repositorios.Base
{
    /// <summary>
    /// Repositório genérico: mapeia a entidade pelo [Table], pelas chaves [Key]/[Column(Order)] e pelos nomes das propriedades.
    /// As alterações (Adicionar, Atualizar, Excluir) são gravadas no SaveAll().
    /// </summary>
    public class RepositorioBase<T> : IDisposable where T : class
    {
        #region Propriedades
        protected ContextoDados Contexto { get; private set; }
        /// <summary>
        /// These are the queued writes. Nothing reaches the database until SaveAll runs, and
        /// Dispose discards whatever is still queued.
        /// </summary>
        private readonly List<Action> _Pendentes = new List<Action>();
        /// <summary>Conexão própria, aberta pelo construtor que recebe só o log.</summary>
        private readonly Transacao _TransacaoPropria;
        #endregion Propriedades

        public RepositorioBase(ContextoDados pContexto)
        {
            Contexto = pContexto;
            // A shared context is owned by its Transacao, so this repository has nothing to close
            // in a finalizer.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Com conexão própria (ConnDB), fora da transação do chamador, pLog recebendo os comandos SQL; fechada no Dispose
        /// ou, quando o chamador não o chama, quando o repositório é coletado.
        /// </summary>
        public RepositorioBase(Action<string> pLog)
        {
            _TransacaoPropria = new Transacao(pLog);
            Contexto = _TransacaoPropria.getContext();
        }

        ~RepositorioBase()
        {
            // Only the log-only constructor sets _TransacaoPropria, so the finalizer closes only a
            // connection that the repository opened itself.
            _TransacaoPropria?.Dispose();
        }

        #region Consultas
        public IQueryable<T> GetAll()
        {
            // Loads every row of the table. AsQueryable only wraps the list, so later operators
            // run in memory and do not become SQL.
            return Contexto.Database.SqlQuery<T>("SELECT * FROM " + Mapeamento.NomeTabela(typeof(T))).AsQueryable();
        }

        public IQueryable<T> Get(Expression<Func<T, bool>> pFiltro)
        {
            // The filter is compiled and applied in memory after the full table has been read.
            return GetAll().Where(pFiltro.Compile()).AsQueryable();
        }

        public T Find(params object[] pChaves)
        {
            var _Chaves = Mapeamento.Chaves(typeof(T));
            // Keys must be passed in the order of Chaves. For example, keys grupo (Order 0) and
            // empresa (Order 1) give "grupo" = {0} AND "empresa" = {1}. Returns null when no row
            // matches.
            string _Filtro = string.Join(" AND ", _Chaves.Select((c, i) => Mapeamento.NomeColuna(c) + " = {" + i + "}"));
            return Contexto.Database.SqlQuery<T>("SELECT * FROM " + Mapeamento.NomeTabela(typeof(T)) + " WHERE " + _Filtro, pChaves).FirstOrDefault();
        }

        public int Sequence(string pTabela, string pSchema)
        {
            // Builds the name schema.tabela_id_seq and narrows the long from NextVal to int.
            return (int)NextVal(pSchema + "." + pTabela + "_id_seq");
        }

        public long NextVal(string pSequencia)
        {
            // The sequence name is sent as a parameter and resolved by the ::regclass cast. Each
            // call advances the sequence, even when the value is not used.
            return Contexto.Database.SqlQuery<long>("SELECT nextval({0}::regclass)", pSequencia).First();
        }
        #endregion Consultas

        #region Alterações
        public T Adicionar(T pEntidade)
        {
            // The entity is returned at once, but its identity property is filled only when
            // SaveAll runs the insert.
            _Pendentes.Add(() => Inserir(pEntidade));
            return pEntidade;
        }

        public void Atualizar(T pEntidade, params string[] pColunas)
        {
            // With no column names, every non-key column is updated. Names are matched to property
            // names ignoring case.
            _Pendentes.Add(() => Alterar(pEntidade, pColunas));
        }

        public void Excluir(T pEntidade)
        {
            _Pendentes.Add(() =>
            {
                var _Chaves = Mapeamento.Chaves(typeof(T));
                // Markers start at 0 here because the DELETE has only key parameters.
                Contexto.Database.ExecuteSqlCommand("DELETE FROM " + Mapeamento.NomeTabela(typeof(T)) + " WHERE " + FiltroChaves(_Chaves, 0),
                    _Chaves.Select(c => c.GetValue(pEntidade)).ToArray());
            });
        }

        public int SaveAll()
        {
            // The queue is copied and cleared before any action runs. If an action throws, the
            // actions after it are not run and are no longer queued. The returned count is the
            // number of actions queued, not the number of rows affected.
            int _Quantidade = _Pendentes.Count;
            var _Lista = _Pendentes.ToList();
            _Pendentes.Clear();
            foreach (var _Pendente in _Lista)
                _Pendente();
            return _Quantidade;
        }

        private void Inserir(T pEntidade)
        {
            // Identity columns are left out of the insert so that the database generates them.
            var _Colunas = Mapeamento.Colunas(typeof(T)).Where(c => !Mapeamento.Identidade(c)).ToList();
            var _Identidade = Mapeamento.Colunas(typeof(T)).FirstOrDefault(Mapeamento.Identidade);
            string _Sql = "INSERT INTO " + Mapeamento.NomeTabela(typeof(T)) + " (" + string.Join(", ", _Colunas.Select(Mapeamento.NomeColuna))
                + ") VALUES (" + string.Join(", ", _Colunas.Select((c, i) => "{" + i + "}")) + ")";
            var _Valores = _Colunas.Select(c => c.GetValue(pEntidade)).ToArray();
            if (_Identidade == null)
            {
                Contexto.Database.ExecuteSqlCommand(_Sql, _Valores);
            }
            else
            {
                // With an identity column, the insert adds RETURNING and writes the generated
                // value back, converted to the property's type. For example, a long 42 becomes int
                // 42 for an int Id.
                var _Gerado = Contexto.Database.SqlQuery<long>(_Sql + " RETURNING " + Mapeamento.NomeColuna(_Identidade), _Valores).First();
                _Identidade.SetValue(pEntidade, Mapeamento.Converter(_Gerado, _Identidade.PropertyType));
            }
        }

        private void Alterar(T pEntidade, string[] pColunas)
        {
            var _Chaves = Mapeamento.Chaves(typeof(T));
            // Key columns are never set. They appear only in the WHERE.
            var _Colunas = Mapeamento.Colunas(typeof(T))
                .Where(c => !_Chaves.Contains(c) && (pColunas == null || pColunas.Length == 0 || pColunas.Any(n => string.Equals(n, c.Name, StringComparison.OrdinalIgnoreCase))))
                .ToList();
            // When nothing is left to set, for example when every named column is a key or is
            // unknown, no command is sent.
            if (_Colunas.Count == 0)
                return;
            // Key markers continue after the SET markers. With two SET columns and one key, the
            // filter uses {2}, which matches the values passed as the columns followed by the
            // keys.
            string _Sql = "UPDATE " + Mapeamento.NomeTabela(typeof(T)) + " SET " + string.Join(", ", _Colunas.Select((c, i) => Mapeamento.NomeColuna(c) + " = {" + i + "}"))
                + " WHERE " + FiltroChaves(_Chaves, _Colunas.Count);
            Contexto.Database.ExecuteSqlCommand(_Sql, _Colunas.Concat(_Chaves).Select(c => c.GetValue(pEntidade)).ToArray());
        }

        private static string FiltroChaves(List<PropertyInfo> pChaves, int pInicio)
        {
            return string.Join(" AND ", pChaves.Select((c, i) => Mapeamento.NomeColuna(c) + " = {" + (pInicio + i) + "}"));
        }
        #endregion Alterações

        public void Dispose()
        {
            // Queued writes that were never saved are dropped. The finalizer is suppressed only
            // after the repository's own connection is closed.
            _Pendentes.Clear();
            if (_TransacaoPropria != null)
            {
                _TransacaoPropria.Dispose();
                GC.SuppressFinalize(this);
            }
        }
    }
}
