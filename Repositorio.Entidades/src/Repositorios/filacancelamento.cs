/*
 * Maps one row of table filacancelamento in schema manutencao, keyed by a long sequencia that the
 * caller must assign because the database does not generate it. tipodocumento, grupo, empresa,
 * situacao and dtinc are non-nullable and marked Required. filial, unidade and the number fields
 * may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filacancelamento", Schema = "manutencao")]  //VERIFICACAOENTIDADE0001
    public class filacancelamento
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissor { get; set; }
        public Nullable<int> diferenciadornumero { get; set; }
        public Nullable<int> serie { get; set; }
        public Nullable<long> numerosequencia { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        public string justificativa { get; set; }
        public string mensagem { get; set; }
        /// <summary>
        /// dtinc is a non-nullable DateTime, so Required passes even if it is never assigned, and
        /// DateTime.MinValue is what gets saved.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public Nullable<DateTime> dtalt { get; set; }
        /// <summary>
        /// codigousuario is a non-nullable int without Required, so it is saved as 0 when not set.
        /// </summary>
        public int codigousuario { get; set; }
    }
}
