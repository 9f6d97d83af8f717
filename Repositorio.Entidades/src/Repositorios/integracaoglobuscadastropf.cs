/*
 * Maps rows of manutencao.integracaoglobuscadastropf, holding a cnpjcpfcodigo with a situacao,
 * optional error and external-code strings, and inclusion and change dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaoglobuscadastropf", Schema = "manutencao")]
    public class integracaoglobuscadastropf
    {

        /// <summary>
        /// The id is assigned by the caller, not by the database.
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
        /// Both attributes apply: null or blank text fails Required, and 21 or more characters fail
        /// StringLength(20).
        /// </summary>
        [Required(ErrorMessage = "O campo cnpjcpfcodigo não foi definido.")]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }

        /// <summary>
        /// mensagemerro and codigoexterno are optional and may be null.
        /// </summary>
        public string mensagemerro { get; set; }

        public string codigoexterno { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

    }
}
