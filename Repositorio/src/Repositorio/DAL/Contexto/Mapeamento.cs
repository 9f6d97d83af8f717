/*
 * Reflects over entity and result classes to build the SQL names and value conversions that
 * ContextoDatabase and RepositorioBase use. Columns are the public read-write properties of simple
 * types not marked [NotMapped]. Table, column and key names come from [Table], [Column] and [Key],
 * or else from the type and property names, lower-cased. Converter turns database values into
 * property types when reading, and ValorParametro turns values into command parameters when
 * writing. Leitor<T> combines these into a row reader built once per query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Repositorio.DAL.Contexto
{
    /// <summary>
    /// Mapeia classes de entidade e de resultado sobre tabelas e linhas pelo nome das propriedades.
    /// </summary>
    internal static class Mapeamento
    {
        internal static bool TipoSimples(Type pTipo)
        {
            // Nullable types count as their underlying type, so int? is simple just as int is.
            var _Tipo = Nullable.GetUnderlyingType(pTipo) ?? pTipo;
            return _Tipo.IsPrimitive || _Tipo.IsEnum || _Tipo == typeof(string) || _Tipo == typeof(decimal)
                || _Tipo == typeof(DateTime) || _Tipo == typeof(TimeSpan) || _Tipo == typeof(Guid) || _Tipo == typeof(byte[]);
        }

        internal static List<PropertyInfo> Colunas(Type pTipo)
        {
            // Complex and read-only properties are skipped, so navigation properties and computed
            // getters never become columns.
            return pTipo.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && TipoSimples(p.PropertyType) && p.GetCustomAttribute<NotMappedAttribute>() == null)
                .ToList();
        }

        /// <summary>Nome da coluna em minúsculas: o do [Column(Name)], senão o da propriedade.</summary>
        private static string NomeSimples(PropertyInfo pPropriedade)
        {
            var _Coluna = pPropriedade.GetCustomAttribute<ColumnAttribute>();
            return ((_Coluna != null && !string.IsNullOrEmpty(_Coluna.Name)) ? _Coluna.Name : pPropriedade.Name).ToLower();
        }

        internal static string NomeColuna(PropertyInfo pPropriedade)
        {
            // The double quotes make PostgreSQL keep the lower-cased name exactly. For example, a
            // property Codigo without [Column] becomes "codigo".
            return "\"" + NomeSimples(pPropriedade) + "\"";
        }

        internal static List<PropertyInfo> Chaves(Type pTipo)
        {
            // Keys are ordered by [Column(Order)], and a key without [Column] sorts as 0. Find and
            // the delete and update filters take key values in this order.
            return Colunas(pTipo).Where(p => p.GetCustomAttribute<KeyAttribute>() != null)
                .OrderBy(p => p.GetCustomAttribute<ColumnAttribute>() == null ? 0 : p.GetCustomAttribute<ColumnAttribute>().Order)
                .ToList();
        }

        internal static bool Identidade(PropertyInfo pPropriedade)
        {
            var _Gerado = pPropriedade.GetCustomAttribute<DatabaseGeneratedAttribute>();
            return _Gerado != null && _Gerado.DatabaseGeneratedOption == DatabaseGeneratedOption.Identity;
        }

        internal static string NomeTabela(Type pTipo)
        {
            var _Tabela = pTipo.GetCustomAttribute<TableAttribute>();
            string _Nome = _Tabela != null ? _Tabela.Name : pTipo.Name;
            string _Schema = (_Tabela != null && !string.IsNullOrEmpty(_Tabela.Schema)) ? _Tabela.Schema : "public";
            // Without [Table], or with no schema in it, the schema is public, so a class Veiculo
            // gives public.veiculo. The result is not quoted.
            return _Schema.ToLower() + "." + _Nome.ToLower();
        }

        internal static object Converter(object pValor, Type pTipo)
        {
            if (pValor == null || pValor == DBNull.Value)
                return null;
            var _Tipo = Nullable.GetUnderlyingType(pTipo) ?? pTipo;
            // A value that is already of the target type passes through unchanged.
            if (_Tipo.IsInstanceOfType(pValor))
                return pValor;
            if (_Tipo.IsEnum)
                return Enum.ToObject(_Tipo, Convert.ChangeType(pValor, Enum.GetUnderlyingType(_Tipo)));
            // Dates become text as yyyy-MM-ddTHH:mm:ss whatever the current culture.
            if (_Tipo == typeof(string))
                return pValor is DateTime ? ((DateTime)pValor).ToString("yyyy-MM-ddTHH:mm:ss") : Convert.ToString(pValor, System.Globalization.CultureInfo.InvariantCulture);
            // Text booleans accept "1", "true" and "t" in any case. Any other text gives false.
            if (_Tipo == typeof(bool) && pValor is string)
                return ((string)pValor) == "1" || ((string)pValor).ToLower() == "true" || ((string)pValor).ToLower() == "t";
            // A date-time read into a TimeSpan keeps only its time of day.
            if (_Tipo == typeof(TimeSpan) && pValor is DateTime)
                return ((DateTime)pValor).TimeOfDay;
            // Every other case uses an invariant-culture conversion, which throws when the value
            // cannot be converted.
            return Convert.ChangeType(pValor, _Tipo, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static object ValorParametro(object pValor)
        {
            if (pValor == null)
                return DBNull.Value;
            // Enums are sent to the database as their underlying integer value.
            if (pValor.GetType().IsEnum)
                return Convert.ChangeType(pValor, Enum.GetUnderlyingType(pValor.GetType()));
            return pValor;
        }

        /// <summary>
        /// Leitor de linhas para T, montado uma vez por consulta: um tipo simples lê a primeira coluna; uma classe
        /// recebe cada coluna na propriedade de mesmo nome.
        /// </summary>
        internal static Func<IDataRecord, T> Leitor<T>()
        {
            // For a simple T, only column 0 is read, as in the scalar queries of NextVal and of
            // Inserir's RETURNING.
            if (TipoSimples(typeof(T)))
                return pLinha => (T)Converter(pLinha.GetValue(0), typeof(T));

            var _Propriedades = new Dictionary<string, PropertyInfo>();
            foreach (var _Propriedade in Colunas(typeof(T)))
            {
                // Each property is indexed both by its own lower-cased name and by its column
                // name, so a result column can match either.
                _Propriedades[_Propriedade.Name.ToLower()] = _Propriedade;
                _Propriedades[NomeSimples(_Propriedade)] = _Propriedade;
            }
            return pLinha =>
            {
                var _Objeto = Activator.CreateInstance<T>();
                for (int i = 0; i < pLinha.FieldCount; i++)
                {
                    PropertyInfo _Propriedade;
                    // Result columns with no matching property are ignored, and properties with no
                    // column keep their default value.
                    if (_Propriedades.TryGetValue(pLinha.GetName(i).ToLower(), out _Propriedade))
                        _Propriedade.SetValue(_Objeto, Converter(pLinha.GetValue(i), _Propriedade.PropertyType));
                }
                return _Objeto;
            };
        }
    }
}
