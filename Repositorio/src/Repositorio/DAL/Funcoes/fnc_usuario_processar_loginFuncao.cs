/*
 * Calls public.fnc_usuario_processar_login through FuncaoBase with one argument cast to json.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_usuario_processar_loginFuncao : FuncaoBase<fnc_usuario_processar_login>
    {
        public fnc_usuario_processar_loginFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "json")
        {
        }
    }
}
