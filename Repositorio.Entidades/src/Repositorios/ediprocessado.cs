/*
 * Maps public.ediprocessado rows, each recording a sequencia, an identificadorintercambio and an
 * optional file name, with an id the database generates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table ediprocessado in the database.
    ///</summary>
    [Table("ediprocessado", Schema = "public")]
    public class ediprocessado
    {

        /// <summary>
        /// Identity means the database assigns id on insert, so a new object keeps 0 here until it
        /// is saved.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo sequencia não foi definido.")]
        public int sequencia { get; set; }

        /// <summary>
        /// identificadorintercambio must be non-null and at most 100 characters; nomearquivo may be
        /// null but is capped at 255.
        /// </summary>
        [Required(ErrorMessage = "O campo identificadorintercambio não foi definido.")]
        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        public string identificadorintercambio { get; set; }

        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string nomearquivo { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
