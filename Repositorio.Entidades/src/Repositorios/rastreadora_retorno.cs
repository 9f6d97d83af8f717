/*
 * Maps one row of public.rastreadora_retorno. Unlike the other tables here, the database generates
 * the Int64 id on insert, and every other property carries Required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Repositorio.Entidades.Repositorios
{
    [Table("rastreadora_retorno", Schema = "public")]
    public class rastreadora_retorno
    {
        /// <summary>
        /// Identity means the database assigns id on insert, so callers leave it unset when
        /// creating a row.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column(Order = 0)]
        public Int64 id { get; set; }

        [Required(ErrorMessage = "O campo idrastreadora não foi definido.")]
        public int idrastreadora { get; set; }

        /// <summary>
        /// The property is typed as TipoRetornoRastreadora rather than a plain int.
        /// </summary>
        [Required(ErrorMessage = "O campo tiporetorno não foi definido.")]
        public TipoRetornoRastreadora tiporetorno { get; set; }

        /// <summary>
        /// These three strings have no length limit; they are only checked against null or blank
        /// text.
        /// </summary>
        [Required(ErrorMessage = "O campo complemento não foi definido.")]
        public String complemento { get; set; }

        [Required(ErrorMessage = "O campo idretornorastreadora não foi definido.")]
        public String idretornorastreadora { get; set; }

        [Required(ErrorMessage = "O campo retornorastreadora não foi definido.")]
        public String retornorastreadora { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
