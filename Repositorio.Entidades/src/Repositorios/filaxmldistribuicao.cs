/*
 * Maps one row of table filaxmldistribuicao in schema manutencao, keyed by a long sequencia the
 * caller must assign. Only tipo, dtinc and situacao are Required. situacaopdf,
 * situacaoenviodiretorio and situacaoenvioftp are non-nullable ints without Required, so they are
 * saved as 0 when not set, and the remaining fields may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filaxmldistribuicao", Schema = "manutencao")]  //VERIFICACAOENTIDADE0001
    public class filaxmldistribuicao
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
        [Required(ErrorMessage = "O campo tipo não foi definido.")]
        public int tipo { get; set; }
        public Nullable<int> tipodocumento { get; set; }
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }
        public Nullable<long> sequenciaevento { get; set; }
        /// <summary>
        /// uf here allows only 2 characters while fatura.uf allows 3, so a 3-character value that
        /// passes there fails validation here.
        /// </summary>
        [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
        public string uf { get; set; }
        public Nullable<long> numerolote { get; set; }
        public Nullable<int> grupo { get; set; }
        public Nullable<int> empresa { get; set; }
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissor { get; set; }
        public Nullable<int> diferenciadornumero { get; set; }
        public Nullable<int> serie { get; set; }
        /// <summary>
        /// numero is a Nullable&lt;int&gt; here while filaexecucaoscript.numero is a long, so a
        /// value above int.MaxValue (2147483647) cannot be copied from there into this field.
        /// </summary>
        public Nullable<int> numero { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        public string pastadestino { get; set; }
        public int situacaopdf { get; set; }
        public int situacaoenviodiretorio { get; set; }
        public int situacaoenvioftp { get; set; }
        public string mensagemretorno { get; set; }
    }
}
