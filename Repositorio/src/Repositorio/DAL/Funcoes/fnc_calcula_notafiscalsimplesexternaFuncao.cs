/*
 * Calls public.fnc_calcula_notafiscalsimplesexterna through FuncaoBase, casting its five arguments
 * in order to three integers and two numerics.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_calcula_notafiscalsimplesexternaFuncao : FuncaoBase<fnc_calcula_notafiscalsimplesexterna>
    {
        public fnc_calcula_notafiscalsimplesexternaFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "integer", "numeric", "numeric")
        {
        }
    }
}
