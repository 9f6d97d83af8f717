/*
 * Maps public.ediprogramacao_log, one row per message tied to a sequencia, with a
 * database-generated id and a dtinc timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table ediprogramacao_log in the database.
    ///</summary>
    [Table("ediprogramacao_log", Schema = "public")]
    public class ediprogramacao_log
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo sequencia não foi definido.")]
        public int sequencia { get; set; }

        /// <summary>
        /// mensagem has no length limit in the model, so validation accepts text of any length.
        /// </summary>
        public string mensagem { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
