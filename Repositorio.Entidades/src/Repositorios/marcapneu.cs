/*
 * Maps a row of public.marcapneu, keyed by a caller-supplied codigo of at most five characters,
 * with a required descricao of at most 50.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("marcapneu", Schema = "public")]
    public class marcapneu
    {
        /// <summary>
        /// A string key marked None is never generated, so each new row needs its own codigo.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string codigo { get; set; }

        /// <summary>
        /// Required rejects null, empty and, by default, whitespace-only strings, and StringLength
        /// then caps the text at 50 characters.
        /// </summary>
        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        [StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
        public string descricao { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int? ativoinativo { get; set; }

        public DateTime? dtinativo { get; set; }
    }
}
