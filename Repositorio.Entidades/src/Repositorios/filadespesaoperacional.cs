/*
 * Maps one row of table filadespesaoperacional in schema manutencao, keyed by a long id the caller
 * assigns. iddespesaoperacional is a plain required long with no foreign key attribute, and only
 * mensagem and dtalt may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filadespesaoperacional", Schema = "manutencao")]  //VERIFICACAOENTIDADE0001
    public class filadespesaoperacional
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo iddespesaoperacional não foi definido.")]
        public long iddespesaoperacional { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        /// <summary>
        /// mensagem has no StringLength, so validation puts no limit on its length.
        /// </summary>
        public string mensagem { get; set; }
        [Required(ErrorMessage = "O campo usuariocodigo não foi definido.")]
        public int usuariocodigo { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public Nullable<DateTime> dtalt { get; set; }
    }
}
