/*
 * Maps rows of manutencao.integracaomotoristamedsegsenior, holding a cnpjcpfcodigo with vinculo,
 * tipochecagem, dtliberacao, a sending status, XML payloads and dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaomotoristamedsegsenior", Schema = "manutencao")]
    public class integracaomotoristamedsegsenior
    {
        
        /// <summary>
        /// This id is assigned by the caller, not by the database.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        /// <summary>
        /// null or blank text fails Required, and more than 20 characters fail StringLength(20).
        /// </summary>
        [Required(ErrorMessage = "O campo cnpjcpfcodigo não foi definido.")]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        [Required(ErrorMessage = "O campo vinculo não foi definido.")]
        public int vinculo { get; set; }

        [Required(ErrorMessage = "O campo tipochecagem não foi definido.")]
        public int tipochecagem { get; set; }

        /// <summary>
        /// dtliberacao is a DateTime, so Required passes even when it is DateTime.MinValue.
        /// </summary>
        [Required(ErrorMessage = "O campo dtliberacao não foi definido.")]
        public DateTime dtliberacao { get; set; }

        [Required(ErrorMessage = "O campo situacaoenvio não foi definido.")]
        public int situacaoenvio { get; set; }

        /// <summary>
        /// mensagemretorno, xmlenvio and xmlretorno are optional strings with no length limit.
        /// </summary>
        public string mensagemretorno { get; set; }

        public string xmlenvio { get; set; }

        public string xmlretorno { get; set; }

        /// <summary>
        /// dtenvio is nullable, so a row can be stored without it.
        /// </summary>
        public DateTime? dtenvio { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }
    }
}
