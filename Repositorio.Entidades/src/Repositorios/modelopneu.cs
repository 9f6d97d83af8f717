/*
 * Maps public.modelopneu, keyed by a caller-supplied string codigo of up to 8 characters, with an
 * optional marcapneu of up to 5.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("modelopneu", Schema = "public")]
    public class modelopneu
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(8, ErrorMessage = "O tamanho máximo são 8 caracteres.")]
        public string codigo { get; set; }

        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string marcapneu { get; set; }
    }
}
