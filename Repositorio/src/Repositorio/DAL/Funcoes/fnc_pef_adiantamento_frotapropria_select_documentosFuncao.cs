/*
 * Calls public.fnc_pef_adiantamento_frotapropria_select_documentos through FuncaoBase, casting
 * integer, integer and bigint.
 */
using System.Collections.Generic;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_pef_adiantamento_frotapropria_select_documentosFuncao : FuncaoBase<fnc_pef_adiantamento_frotapropria_select_documentos>
    {
        public fnc_pef_adiantamento_frotapropria_select_documentosFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "bigint")
        {
        }

        /// <summary>
        /// pSequenciaPEF is a long so that it matches the bigint cast. All rows come back as a
        /// List, which is empty when there are none.
        /// </summary>
        public List<fnc_pef_adiantamento_frotapropria_select_documentos> Executar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return ExecutarList(pGrupo, pEmpresa, pSequenciaPEF).ToList();
        }
    }
}
