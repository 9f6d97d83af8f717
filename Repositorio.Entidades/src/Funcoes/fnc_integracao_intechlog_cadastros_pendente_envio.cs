using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Row of a pending-send list: status fields plus IdIntegracao, TipoCadastro, Vinculo,
     /// QtdTentativaTransmissao and Acao.
     /// </summary>
     public class fnc_integracao_intechlog_cadastros_pendente_envio
     {

        public bool Erro { get; set; }

        public string Mensagem { get; set; }

        public string ExceptionContext { get; set; }

        /// <summary>
        /// All numeric fields are non-nullable, so an unset value reads as 0 rather than null.
        /// </summary>
        public long IdIntegracao { get; set; }

        public int TipoCadastro { get; set; }

        public int Vinculo { get; set; }

        public int QtdTentativaTransmissao { get; set; }

        public int Acao { get; set; }




     }

}
