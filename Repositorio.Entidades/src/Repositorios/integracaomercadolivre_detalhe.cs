/*
 * Maps rows of manutencao.integracaomercadolivre_detalhe, which attach shipment id, tracking
 * number, an optional decimal weight and a status to the row held in idintegmerclivre.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaomercadolivre_detalhe", Schema = "manutencao")]
    public class integracaomercadolivre_detalhe
    {

        /// <summary>
        /// DatabaseGeneratedOption.Identity means the database assigns the id on insert, so code
        /// creating a row should not set it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// The parent id is a plain long, and Required cannot reject 0.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegmerclivre não foi definido.")]
        public long idintegmerclivre { get; set; }

        public string idshipment { get; set; }

        public string trackingnumber { get; set; }

        public decimal? peso { get; set; }

        public string status { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }
        
    }
}
