/*
 * Maps rows of manutencao.integracaomercadolivre_detalhedocumento, which link a chaveacesso and
 * tax_type to the ids held in idintegmerclivre and idintegmerclivredet, along with a download
 * status, a retry count and a return message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaomercadolivre_detalhedocumento", Schema = "manutencao")]
    public class integracaomercadolivre_detalhedocumento
    {

        /// <summary>
        /// The database generates this id on insert, as it does for integracaomercadolivre_detalhe.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column(Order = 0)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo idintegmerclivre não foi definido.")]
        public long idintegmerclivre { get; set; }

        /// <summary>
        /// Both parent ids are plain longs, and this class declares no relationship for either of
        /// them.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegmerclivredet não foi definido.")]
        public long idintegmerclivredet { get; set; }

        [Required(ErrorMessage = "O campo situacaodownloadxml não foi definido.")]
        public int situacaodownloadxml { get; set; }

        /// <summary>
        /// null or blank text fails Required, and 45 or more characters fail StringLength(44).
        /// </summary>
        [Required(ErrorMessage = "O campo chaveacesso não foi definido.")]        
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }

        [Required(ErrorMessage = "O campo tax_type não foi definido.")]
        public string tax_type { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        /// <summary>
        /// The retry count is an int, so Required accepts an unset 0.
        /// </summary>
        [Required(ErrorMessage = "O campo qtdtentativatransmissao não foi definido.")]
        public int qtdtentativatransmissao { get; set; }

        public string mensagemretorno { get; set; }

    }
}
