/*
 * Maps public.veiculo_pneu, keyed by veiculo, up to 7 characters, and numerofogo, up to 20, both
 * assigned by the application.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table veiculo_pneu in the database.
    ///</summary>
    [Table("veiculo_pneu", Schema = "public")]
    public class veiculo_pneu
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }

        /// <summary>
        /// The same numerofogo may appear under different veiculo values, since each pair is its
        /// own key.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numerofogo { get; set; }

        /// <summary>
        /// kmrodado and dtalt are nullable, so a new row may carry neither.
        /// </summary>
        public Nullable<int> kmrodado { get; set; }

        public Nullable<DateTime> dtalt { get; set; }
    }
}
