/*
 * Calls public.fnc_integracaopneu_tipoveiculopneu_processar_json through FuncaoBase, casting its
 * two arguments in order to integer and text.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_integracaopneu_tipoveiculopneu_processar_jsonFuncao : FuncaoBase<fnc_integracaopneu_tipoveiculopneu_processar_json>
    {
        public fnc_integracaopneu_tipoveiculopneu_processar_jsonFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "text")
        {
        }
    }
}
