/*
 * Calls public.fnc_exportacaodocumento_retornar_horarioexecucao through FuncaoBase. No cast types
 * are declared, so any arguments are sent without a cast.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_exportacaodocumento_retornar_horarioexecucaoFuncao : FuncaoBase<fnc_exportacaodocumento_retornar_horarioexecucao>
    {
        public fnc_exportacaodocumento_retornar_horarioexecucaoFuncao(ContextoDados pContexto)
            : base(pContexto, "public")
        {
        }
    }
}
