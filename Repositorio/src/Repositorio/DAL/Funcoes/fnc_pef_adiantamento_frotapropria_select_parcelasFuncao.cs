/*
 * Calls public.fnc_pef_adiantamento_frotapropria_select_parcelas through FuncaoBase, casting
 * integer, integer, bigint and integer.
 */
using System.Collections.Generic;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_pef_adiantamento_frotapropria_select_parcelasFuncao : FuncaoBase<fnc_pef_adiantamento_frotapropria_select_parcelas>
    {
        public fnc_pef_adiantamento_frotapropria_select_parcelasFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "bigint", "integer")
        {
        }

        /// <summary>
        /// Returns all rows rather than only the first, as the list already filled by SqlQuery.
        /// pSomenteAbertas is sent as the fourth argument, an integer.
        /// </summary>
        public IEnumerable<fnc_pef_adiantamento_frotapropria_select_parcelas> Executar(int pGrupo, int pEmpresa, long pSequenciaPEF, int pSomenteAbertas)
        {
            return ExecutarList(pGrupo, pEmpresa, pSequenciaPEF, pSomenteAbertas);
        }
    }
}
