/*
 * Maps one row of table fatura_baixalote in schema ixlanor, keyed by a single long id that the
 * database does not generate, so each insert needs a unique id assigned by the caller. Every other
 * property is a Nullable value or a bounded string, so a row can be saved with only id set. grupo,
 * empresa, filialfatura, unidadefatura and sequenciafatura are plain numbers, and no foreign key
 * or navigation property links them to another entity here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    [Table("fatura_baixalote", Schema = "ixlanor")]  //VERIFICACAOENTIDADE0001
    public class fatura_baixalote
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        public Nullable<DateTime> dtinc { get; set; }
        public Nullable<DateTime> dtalt { get; set; }
        public Nullable<DateTime> dtbaixa { get; set; }
        public Nullable<long> numerolote { get; set; }
        /// <summary>
        /// chaveacesso allows 44 characters, the same limit as fatura.codigobarra, so a
        /// 45-character value fails validation.
        /// </summary>
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }
        public Nullable<int> tipodocumento { get; set; }
        public Nullable<int> status { get; set; }
        /// <summary>
        /// valordocumento and valorpago are separate nullable decimals, and nothing in this class
        /// relates one to the other.
        /// </summary>
        public Nullable<decimal> valordocumento { get; set; }
        public Nullable<decimal> valorpago { get; set; }
        public Nullable<int> grupo { get; set; }
        public Nullable<int> empresa { get; set; }
        public Nullable<int> filialfatura { get; set; }
        public Nullable<int> unidadefatura { get; set; }
        public Nullable<int> sequenciafatura { get; set; }
        public Nullable<int> filialdocumento { get; set; }
        public Nullable<int> unidadedocumento { get; set; }
        public Nullable<int> diferenciadornumerodocumento { get; set; }
        public Nullable<int> seriedocumento { get; set; }
        public Nullable<int> numerodocumento { get; set; }
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade { get; set; }
        public Nullable<int> statusfatura { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string clientefatura { get; set; }
        public Nullable<int> numerofatura { get; set; }
        public Nullable<int> lote { get; set; }
        public Nullable<int> sequenciafaturacomposicao { get; set; }
        public Nullable<int> numero { get; set; }
        public Nullable<int> numeroparcela { get; set; }
        public Nullable<int> sequenciafaturapagamento { get; set; }
        public Nullable<int> codigousuario { get; set; }
    }
}
