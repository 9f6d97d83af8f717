/*
 * Calls public.fnc_gerardocumentoautomatico_processar_programacaoembarque through FuncaoBase,
 * casting an integer and a bigint.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_gerardocumentoautomatico_processar_programacaoembarqueFuncao : FuncaoBase<fnc_gerardocumentoautomatico_processar_programacaoembarque>
    {
        public fnc_gerardocumentoautomatico_processar_programacaoembarqueFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "bigint")
        {
        }

        /// <summary>
        /// The typed parameters fix the order of the two arguments. Only the first row is returned,
        /// or the default when the function returns none.
        /// </summary>
        public fnc_gerardocumentoautomatico_processar_programacaoembarque Executar(int pUsuario, long pSequencia)
        {
            return base.Executar(pUsuario, pSequencia);
        }
    }
}
