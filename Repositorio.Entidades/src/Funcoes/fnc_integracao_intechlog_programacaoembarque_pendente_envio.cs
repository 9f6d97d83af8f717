using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Row of a pending-send list: status fields, IdIntegracao, grupo, empresa, diferenciador and
     /// numero values, a Situacao and a retry count.
     /// </summary>
     public class fnc_integracao_intechlog_programacaoembarque_pendente_envio
     {

        public bool Erro { get; set; }

        public string Mensagem { get; set; }

        public string ExceptionContext { get; set; }

        /// <summary>
        /// Every numeric field is non-nullable: Grupo, Empresa, Diferenciador, Situacao and the
        /// count are ints, and IdIntegracao and Numero are longs, so an unset value reads as 0.
        /// </summary>
        public long IdIntegracao { get; set; }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Diferenciador { get; set; }

        public long Numero { get; set; }

        public int Situacao { get; set; }

        public int QtdTentativaTransmissao { get; set; }




     }

}
