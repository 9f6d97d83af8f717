/*
 * Calls public.fnc_rotograma_processar_jsoncercaeletronica through FuncaoBase with nine arguments,
 * cast in order to varchar, integer, integer, integer, varchar, integer, varchar, integer and
 * text.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    public class fnc_rotograma_processar_jsoncercaeletronicaFuncao : FuncaoBase<fnc_rotograma_processar_jsoncercaeletronica>
    {
        public fnc_rotograma_processar_jsoncercaeletronicaFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "varchar", "integer", "integer", "integer", "varchar", "integer", "varchar", "integer", "text")
        {
        }

        /// <summary>Nomes dos parâmetros como os chamadores os usam (argumentos nomeados).</summary>
        public fnc_rotograma_processar_jsoncercaeletronica Executar(string tipoEnvio, int tipoAcao, int iGrupo, int iEmpresa, string cnae,
                                                                    int? imodeloveiculo, string rntrc, int isequencia, string parametros)
        {
            // The arguments must follow the cast list's order. A null imodeloveiculo is sent as
            // SQL NULL cast to integer, and only the first row is returned.
            return base.Executar(tipoEnvio, tipoAcao, iGrupo, iEmpresa, cnae, imodeloveiculo, rntrc, isequencia, parametros);
        }
    }
}
