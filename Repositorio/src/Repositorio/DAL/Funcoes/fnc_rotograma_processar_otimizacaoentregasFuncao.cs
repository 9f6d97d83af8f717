/*
 * Calls public.fnc_rotograma_processar_otimizacaoentregas through FuncaoBase with eight arguments,
 * cast in order to varchar, three integers, varchar, integer, text and boolean.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_rotograma_processar_otimizacaoentregasFuncao : FuncaoBase<fnc_rotograma_processar_otimizacaoentregas>
    {
        public fnc_rotograma_processar_otimizacaoentregasFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "varchar", "integer", "integer", "integer", "varchar", "integer", "text", "boolean")
        {
        }

        /// <summary>Nomes dos parâmetros como os chamadores os usam (argumentos nomeados).</summary>
        public fnc_rotograma_processar_otimizacaoentregas Executar(string tipoEnvio, int tipoAcao, int iGrupo, int iEmpresa, string rntrc,
                                                                   int isequencia, string parametros, bool mobile)
        {
            // Only the first result row is returned. The arguments must follow the cast list's
            // order, with mobile last as a boolean.
            return base.Executar(tipoEnvio, tipoAcao, iGrupo, iEmpresa, rntrc, isequencia, parametros, mobile);
        }
    }
}
