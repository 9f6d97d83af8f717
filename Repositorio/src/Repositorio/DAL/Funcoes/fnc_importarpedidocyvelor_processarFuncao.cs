/*
 * Calls public.fnc_importarpedidocyvelor_processar through FuncaoBase with a single argument cast
 * to bigint.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_importarpedidocyvelor_processarFuncao : FuncaoBase<fnc_importarpedidocyvelor_processar>
    {
        public fnc_importarpedidocyvelor_processarFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "bigint")
        {
        }
    }
}
