/*
 * Maps a row of public.manifestoeletronico_composicao. Its eight-column key repeats
 * manifestoeletronico's seven key columns in the same order and adds sequencia as the eighth. A
 * row lines up with the manifestoeletronico row that has equal leading values, but only through
 * matching column values, since no relation is declared. Annotations alone carry the rules, and
 * the class has no methods.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("manifestoeletronico_composicao", Schema = "public")]
    public class manifestoeletronico_composicao
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadornumero { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int serie { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int numero { get; set; }

        /// <summary>
        /// sequencia at Order 7 separates the rows that share one set of leading key values. The
        /// database generates none, so the caller must choose unique values.
        /// </summary>
        [Key]
        [Column(Order = 7)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int? tipodocumento { get; set; }

        public int? filialdocumento { get; set; }

        public int? unidadedocumento { get; set; }

        public int? diferenciadornumerodocumento { get; set; }

        public int? seriedocumento { get; set; }

        public int? numerodocumento { get; set; }

        /// <summary>
        /// This column has the same 20-character limit as the identically named column in
        /// manifesto_composicao.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissordocumento { get; set; }

        public DateTime? dtemissaodocumento { get; set; }

        public decimal? quantidade { get; set; }

        public decimal? peso { get; set; }

        public decimal? pesoliquido { get; set; }

        public decimal? pesobruto { get; set; }

        /// <summary>
        /// The three e-mail status flags are required ints, so Required never rejects them and an
        /// unset flag is stored as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo situacaoenvioemailxml não foi definido.")]
        public int situacaoenvioemailxml { get; set; }

        [Required(ErrorMessage = "O campo situacaoenvioemailcancelamento não foi definido.")]
        public int situacaoenvioemailcancelamento { get; set; }

        [Required(ErrorMessage = "O campo situacaoenvioemailpdf não foi definido.")]
        public int situacaoenvioemailpdf { get; set; }
    }
}
