/*
 * Maps one row of table filaexecucaoscript_log in schema manutencao, keyed by a long id the caller
 * assigns. idfilaexecucaoscript is a plain required long with no foreign key or navigation
 * property, and mensagem and exceptioncontext are unbounded strings that may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filaexecucaoscript_log", Schema = "manutencao")]  //VERIFICACAOENTIDADE0001
    public class filaexecucaoscript_log
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idfilaexecucaoscript não foi definido.")]
        public long idfilaexecucaoscript { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        [Required(ErrorMessage = "O campo tipolog não foi definido.")]
        public int tipolog { get; set; }
        public string mensagem { get; set; }
        public string exceptioncontext { get; set; }
    }
}
