/*
 * Calls public.fnc_busca_marcador_veiculo through FuncaoBase, casting its eight arguments in order
 * to six integers, varchar and timestamp.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_busca_marcador_veiculoFuncao : FuncaoBase<fnc_busca_marcador_veiculo>
    {
        public fnc_busca_marcador_veiculoFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "integer", "integer", "integer", "integer", "integer", "integer", "varchar", "timestamp")
        {
        }
    }
}
