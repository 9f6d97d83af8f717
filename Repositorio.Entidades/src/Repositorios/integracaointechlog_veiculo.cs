/*
 * Maps rows of manutencao.integracaointechlog_veiculo, which pair a placaveiculo with an acao, a
 * situacao, JSON payloads and a retry count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaointechlog_veiculo", Schema = "manutencao")]
    public class integracaointechlog_veiculo
    {
        
        /// <summary>
        /// DatabaseGeneratedOption.None puts the choice of id on the caller.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }       

        /// <summary>
        /// placaveiculo has no length limit and may be null.
        /// </summary>
        public string placaveiculo { get; set; }

        public int acao { get; set; }

        public int situacao { get; set; }

        public string jsonenvio { get; set; }

        public string jsonretorno { get; set; }

        public string mensagemretorno { get; set; }

        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int qtdtentativatransmissao { get; set; }
    }
}
