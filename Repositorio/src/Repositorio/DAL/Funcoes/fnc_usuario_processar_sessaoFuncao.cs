/*
 * Calls public.fnc_usuario_processar_sessao through FuncaoBase with one argument cast to
 * timestamp.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_usuario_processar_sessaoFuncao : FuncaoBase<fnc_usuario_processar_sessao>
    {
        public fnc_usuario_processar_sessaoFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "timestamp")
        {
        }
    }
}
