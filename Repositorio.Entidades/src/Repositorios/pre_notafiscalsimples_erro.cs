/*
 * Maps the public.pre_notafiscalsimples_erro table, where each row, keyed by a long id the
 * application supplies, records a tipo and a mensagem under an idnota.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table pre_notafiscalsimples_erro in the database.
    ///</summary>
    [Table("pre_notafiscalsimples_erro",Schema="public")]
    public class pre_notafiscalsimples_erro
    {
        
        /// <summary>
        /// idnota is an int, while pre_notafiscalsimples.id is a long.
        /// </summary>
        [Required(ErrorMessage = "O campo idnota não foi definido.")]
        public int idnota { get; set; }
        
        [Required(ErrorMessage = "O campo tipo não foi definido.")]
        public int tipo { get; set; }
        
        public string mensagem { get; set; }
        
        public Nullable<int> tipoimportacao { get; set; }
        
        /// <summary>
        /// The key is declared after the other members. Column Order 0 still makes it the only key
        /// part.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        
        /// <summary>
        /// dtinc has no Required but cannot be null. If it is left unset it holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime dtinc { get; set; }
    }
}
