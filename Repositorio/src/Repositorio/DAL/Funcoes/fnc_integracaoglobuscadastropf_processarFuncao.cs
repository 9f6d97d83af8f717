/*
 * Calls public.fnc_integracaoglobuscadastropf_processar through FuncaoBase. No cast types are
 * declared, so any arguments are sent without a cast.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_integracaoglobuscadastropf_processarFuncao : FuncaoBase<fnc_integracaoglobuscadastropf_processar>
    {
        public fnc_integracaoglobuscadastropf_processarFuncao(ContextoDados pContexto)
            : base(pContexto, "public")
        {
        }
    }
}
