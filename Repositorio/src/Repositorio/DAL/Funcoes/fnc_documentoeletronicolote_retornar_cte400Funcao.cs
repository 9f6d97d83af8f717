/*
 * Calls public.fnc_documentoeletronicolote_retornar_cte400 through FuncaoBase, casting its five
 * arguments in order to integer, integer, varchar, integer and bigint.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_documentoeletronicolote_retornar_cte400Funcao : FuncaoBase<fnc_documentoeletronicolote_retornar_cte400>
    {
        public fnc_documentoeletronicolote_retornar_cte400Funcao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "varchar", "integer", "bigint")
        {
        }
    }
}
