/*
 * Calls public.fnc_exportacaoarquivo_processar_removerarquivo through FuncaoBase, casting each of
 * its two arguments to integer in order.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_exportacaoarquivo_processar_removerarquivoFuncao : FuncaoBase<fnc_exportacaoarquivo_processar_removerarquivo>
    {
        public fnc_exportacaoarquivo_processar_removerarquivoFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer")
        {
        }
    }
}
