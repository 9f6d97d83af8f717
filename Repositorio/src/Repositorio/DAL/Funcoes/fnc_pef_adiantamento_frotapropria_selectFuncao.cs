/*
 * Calls public.fnc_pef_adiantamento_frotapropria_select through FuncaoBase, casting its three
 * arguments to integer, integer and bigint.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_pef_adiantamento_frotapropria_selectFuncao : FuncaoBase<fnc_pef_adiantamento_frotapropria_select>
    {
        public fnc_pef_adiantamento_frotapropria_selectFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "bigint")
        {
        }
    }
}
