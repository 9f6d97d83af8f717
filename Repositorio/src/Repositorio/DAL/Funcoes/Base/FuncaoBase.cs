using System;
using System.Collections.Generic;
using System.Linq;
using Repositorio.DAL.Contexto;

namespace Repositorio.DAL.Funcoes.Base
{
    /// <summary>
    /// Executa "select * from schema.funcao(...)" e mapeia as linhas sobre a classe de resultado de mesmo nome.
    /// </summary>
    public class FuncaoBase<T> : IDisposable
    {
        protected ContextoDados Contexto { get; private set; }
        private readonly string _Funcao;
        private readonly string[] _TiposParametros;

        /// <param name="pTiposParametros">tipo PostgreSQL de cada parâmetro (cast), na ordem da função</param>
        public FuncaoBase(ContextoDados pContexto, string pSchema, params string[] pTiposParametros)
        {
            Contexto = pContexto;
            // The function name is the result class name in lowercase. For example,
            // FuncaoBase<fnc_pneu_retornar_posicoes> with schema public calls
            // public.fnc_pneu_retornar_posicoes.
            _Funcao = pSchema + "." + typeof(T).Name.ToLower();
            _TiposParametros = pTiposParametros;
        }

        public IEnumerable<T> ExecutarList(params object[] pParametros)
        {
            // Argument i becomes {i} with its cast. For example, types integer and varchar give
            // ({0}::integer, {1}::varchar). Arguments beyond the listed types are sent without a
            // cast.
            string _Argumentos = string.Join(", ", pParametros.Select((p, i) =>
                "{" + i + "}" + (_TiposParametros != null && i < _TiposParametros.Length ? "::" + _TiposParametros[i] : "")));
            return Contexto.Database.SqlQuery<T>("SELECT * FROM " + _Funcao + "(" + _Argumentos + ")", pParametros);
        }

        public T Executar(params object[] pParametros)
        {
            // Returns the first row only, or default(T) when the function returns no rows.
            return ExecutarList(pParametros).FirstOrDefault();
        }

        public void Dispose()
        {
        }
    }
}
