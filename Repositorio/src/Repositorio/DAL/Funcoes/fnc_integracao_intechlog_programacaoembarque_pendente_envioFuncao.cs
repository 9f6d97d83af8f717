/*
 * Calls public.fnc_integracao_intechlog_programacaoembarque_pendente_envio through FuncaoBase
 * without arguments.
 */
using System.Collections.Generic;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_integracao_intechlog_programacaoembarque_pendente_envioFuncao : FuncaoBase<fnc_integracao_intechlog_programacaoembarque_pendente_envio>
    {
        public fnc_integracao_intechlog_programacaoembarque_pendente_envioFuncao(ContextoDados pContexto)
            : base(pContexto, "public")
        {
        }

        /// <summary>As programações de embarque pendentes de envio.</summary>
        public List<fnc_integracao_intechlog_programacaoembarque_pendente_envio> Executar()
        {
            // SqlQuery has already read every row, and ToList gives callers a List they can
            // modify. The List is empty when there are no rows.
            return ExecutarList().ToList();
        }
    }
}
