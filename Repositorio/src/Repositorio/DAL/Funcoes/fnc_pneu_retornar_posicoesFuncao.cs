/*
 * Calls public.fnc_pneu_retornar_posicoes through FuncaoBase, casting integer, integer, varchar
 * and integer.
 */
using System.Collections.Generic;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_pneu_retornar_posicoesFuncao : FuncaoBase<fnc_pneu_retornar_posicoes>
    {
        public fnc_pneu_retornar_posicoesFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "varchar", "integer")
        {
        }

        /// <summary>
        /// Returns every row as a List. A null placaveiculo becomes SQL NULL through ValorParametro
        /// and is still cast to varchar.
        /// </summary>
        public List<fnc_pneu_retornar_posicoes> Executar(int grupo, int empresa, string placaveiculo, int idintegpneucfg)
        {
            return ExecutarList(grupo, empresa, placaveiculo, idintegpneucfg).ToList();
        }
    }
}
