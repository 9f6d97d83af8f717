using System.Collections.Generic;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    /// <summary>
    /// Nine integer arguments. Executar is hidden here so that it returns every row rather than
    /// only the first.
    /// </summary>
    public class fnc_cte_automatico_ratearFuncao : FuncaoBase<fnc_cte_automatico_ratear>
    {
        public fnc_cte_automatico_ratearFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "integer", "integer", "integer", "integer", "integer", "integer", "integer")
        {
        }

        /// <summary>Todas as linhas do rateio (já lidas: o chamador executa outros comandos enquanto as percorre).</summary>
        public new IEnumerable<fnc_cte_automatico_ratear> Executar(params object[] pParametros)
        {
            return ExecutarList(pParametros);
        }
    }
}
