/*
 * Calls the lower-cased public.fnc_calcula_notafiscalsimplesinterna through FuncaoBase, casting
 * three integer and then two numeric arguments in order.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_calcula_notaFiscalsimplesinternaFuncao : FuncaoBase<fnc_calcula_notaFiscalsimplesinterna>
    {
        public fnc_calcula_notaFiscalsimplesinternaFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "integer", "numeric", "numeric")
        {
        }
    }
}
