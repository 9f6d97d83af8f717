/*
 * Calls public.fnc_bloqueiokm_maior through FuncaoBase, casting its nine arguments in order to six
 * integers, varchar, timestamp and integer.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_bloqueiokm_maiorFuncao : FuncaoBase<fnc_bloqueiokm_maior>
    {
        public fnc_bloqueiokm_maiorFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "integer", "integer", "integer", "integer", "varchar", "timestamp", "integer")
        {
        }
    }
}
