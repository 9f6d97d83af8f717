/*
 * Maps rows of manutencao.integracaointechlog_programacaoembarque, which hold grupo, empresa,
 * diferenciadornumero and numero with a situacao, JSON payloads, a return message and a retry
 * count. None of its properties has a validation attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaointechlog_programacaoembarque", Schema = "manutencao")]
    public class integracaointechlog_programacaoembarque
    {
    
        /// <summary>
        /// The key must be provided by the caller before insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// These ints have no attributes but are non-nullable, so each one always holds a value, 0
        /// if unset.
        /// </summary>
        public int grupo { get; set; }

        public int empresa { get; set; }        

        public int diferenciadornumero { get; set; }

        public int numero { get; set; }

        public int situacao { get; set; }

        public string jsonenvio { get; set; }

        public string jsonretorno { get; set; }

        public string mensagemretorno { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int qtdtentativatransmissao { get; set; }
    }
}
