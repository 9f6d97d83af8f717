/*
 * Maps a row of public.marcapneu_integracaopneu, which pairs a five-character codigomarcapneu with
 * a codigoexterno for a given idintegpneucfg, under a single int id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("marcapneu_integracaopneu", Schema = "public")]
    public class marcapneu_integracaopneu
    {
        /// <summary>
        /// id is not generated by the database, so the caller assigns it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id { get; set; }

        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public int idintegpneucfg { get; set; }

        /// <summary>
        /// The five-character cap matches marcapneu.codigo. No foreign key is declared, so an
        /// unknown code is not rejected here.
        /// </summary>
        [Required(ErrorMessage = "O campo codigomarcapneu não foi definido.")]
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string codigomarcapneu { get; set; }

        /// <summary>
        /// Required rejects null and blank text, and there is no length cap.
        /// </summary>
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public string codigoexterno { get; set; }

        /// <summary>
        /// Unlike the other entities in this set, dtinc is a non-nullable DateTime, so an unset
        /// value is DateTime.MinValue and Required still passes.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }
    }
}
