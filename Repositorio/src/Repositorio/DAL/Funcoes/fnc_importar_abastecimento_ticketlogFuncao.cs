using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes.Base;
using Repositorio.Entidades.Funcoes;

namespace Repositorio.DAL.Funcoes
{
    /// <summary>
    /// Sixteen arguments, matched to the listed names by position. Moving one type shifts the cast
    /// of every later argument.
    /// </summary>
    public class fnc_importar_abastecimento_ticketlogFuncao : FuncaoBase<fnc_importar_abastecimento_ticketlog>
    {
        /// <summary>
        /// Parâmetros: cnpj, serie, nota, datatransacao, placa, motorista, produto, departamento, transportadora, congregacao,
        /// pelvivioimportacaoid, dataimportacao, valorlitro, litros, valortransacao, numerocartao.
        /// </summary>
        public fnc_importar_abastecimento_ticketlogFuncao(ContextoDados pContexto)
            : base(pContexto, "public", "text", "text", "text", "timestamp", "text", "text", "text", "text", "text", "text",
                  "bigint", "timestamp", "numeric", "numeric", "numeric", "text")
        {
        }
    }
}
