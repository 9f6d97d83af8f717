/*
 * Maps public.modelopneu_integracaopneu, linking a codigomodelopneu to a codigoexterno under an
 * idintegpneucfg, with an id the caller must supply.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("modelopneu_integracaopneu", Schema = "public")]
    public class modelopneu_integracaopneu
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id { get; set; }

        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public int idintegpneucfg { get; set; }

        /// <summary>
        /// Capped at 8 characters, the same width as modelopneu.codigo, so every stored codigo fits
        /// here.
        /// </summary>
        [Required(ErrorMessage = "O campo codigomodelopneu não foi definido.")]
        [StringLength(8, ErrorMessage = "O tamanho máximo são 8 caracteres.")]
        public string codigomodelopneu { get; set; }

        /// <summary>
        /// codigoexterno must be non-null but has no length cap in the model.
        /// </summary>
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public string codigoexterno { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
