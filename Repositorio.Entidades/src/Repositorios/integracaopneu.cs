/*
 * Maps rows of public.integracaopneu, holding a required descricao, an ativoinativo int, dates,
 * and optional token and id strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaopneu", Schema = "public")]
    public class integracaopneu
    {

        /// <summary>
        /// Unlike the other keys shown, this one is an int rather than a long, and it is still
        /// assigned by the caller.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int id { get; set; }

        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        public string descricao { get; set; }

        [Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
        public int ativoinativo { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        /// <summary>
        /// tokenintegrador and idintegrador have no attributes, so both may be null.
        /// </summary>
        public string tokenintegrador { get; set; }

        public string idintegrador { get; set; }

    }
}
