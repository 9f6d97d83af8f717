/*
 * Calls public.fnc_exportacaoarquivo_buscaregistro_tipoenvio through FuncaoBase with one argument
 * cast to integer. Any further arguments would be sent without a cast.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_exportacaoarquivo_buscaregistro_tipoenvioFuncao : FuncaoBase<fnc_exportacaoarquivo_buscaregistro_tipoenvio>
    {
        public fnc_exportacaoarquivo_buscaregistro_tipoenvioFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer")
        {
        }
    }
}
