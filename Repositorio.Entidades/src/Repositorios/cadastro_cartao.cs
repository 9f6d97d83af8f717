/*
 * Maps rows of table cadastro_cartao in schema public, where one cnpjcpfcodigo can own several
 * rows told apart by sequencia. The class only carries column values and attribute validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("cadastro_cartao", Schema="public")]
    public class cadastro_cartao
    {
        /// <summary>
        /// cnpjcpfcodigo and sequencia together form the key, and Column Order puts cnpjcpfcodigo
        /// first and sequencia second. Neither value is generated by the database, so the caller
        /// picks each sequencia, for example 1 and 2 for two rows under the same cnpjcpfcodigo; a
        /// repeated pair conflicts.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        [Required(ErrorMessage = "O campo administradora não foi definido.")]
        public int administradora { get; set; }
        [StringLength(16, ErrorMessage="O tamanho máximo são 16 caracteres.")]
        public string numero { get; set; }
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string favorecido { get; set; }
        /// <summary>
        /// As with administradora, ativoinativo and utilizacao, Required on this int never fails,
        /// so an unassigned padrao is saved as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo padrao não foi definido.")]
        public int padrao { get; set; }
        [Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
        public int ativoinativo { get; set; }
        public DateTime? dtinativo { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoadministradorapef { get; set; }
        public int? vinculoadministradorapef { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigofavorecido { get; set; }
        [Required(ErrorMessage = "O campo utilizacao não foi definido.")]
        public int utilizacao { get; set; }
        public int? banco { get; set; }
        public int? adiantamento { get; set; }
        public int? saldo { get; set; }
        [StringLength(11, ErrorMessage="O tamanho máximo são 11 caracteres.")]
        public string cpfcodigoresponsavel { get; set; }
    }
}
