/*
 * Maps public.moeda_cambio, holding one valor per moeda and dtcambio, so a moeda has at most one
 * row per dtcambio value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table moeda_cambio in the database.
    ///</summary>
    [Table("moeda_cambio", Schema = "public")]
    public class moeda_cambio
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int moeda { get; set; }

        /// <summary>
        /// dtcambio is a full DateTime in the key, so two values on the same day with different
        /// times count as different keys.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public DateTime dtcambio { get; set; }

        [Required(ErrorMessage = "O campo padrao não foi definido.")]
        public int padrao { get; set; }

        [Required(ErrorMessage = "O campo valor não foi definido.")]
        public decimal valor { get; set; }
    }
}
