/*
 * Maps one row of the public.manifesto_composicao table to a property bag with no behaviour of its
 * own, so the data annotations carry every rule. Eight int properties form a composite key that
 * the caller must fill. Most other columns are nullable and may stay unset. The exceptions are two
 * int flags marked Required and one text column capped at 20 characters. Validation through the
 * DataAnnotations validator reads the same attributes that define the table mapping.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// The table name and schema are given explicitly, so renaming the class does not change the
    /// mapped table.
    /// </summary>
    [Table("manifesto_composicao", Schema = "public")]
    public class manifesto_composicao
    {
        /// <summary>
        /// Every [Key] property joins one composite key, and Column Order sets its position, from
        /// grupo at 0 to sequencia at 7. DatabaseGeneratedOption.None means the database supplies
        /// no value, so all eight must be set before insert, or each goes in as 0.
        /// </summary>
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
        /// sequencia is the only key column beyond grupo through numero, so rows that share those
        /// seven values are told apart by it alone.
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

        public int? pagarpremioentrega { get; set; }

        /// <summary>
        /// StringLength only caps the length, and without Required a null value still passes
        /// validation.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissordocumento { get; set; }

        public DateTime? dtemissaodocumento { get; set; }

        public decimal? peso { get; set; }

        public decimal? valormercadoria { get; set; }

        public decimal? valorfretecif { get; set; }

        public decimal? valorfretefob { get; set; }

        public decimal? valortotalfrete { get; set; }

        public decimal? quantidade { get; set; }

        public decimal? pesobruto { get; set; }

        public decimal? pesocubado { get; set; }

        public decimal? m3 { get; set; }

        public decimal? valorsegurorcfdc { get; set; }

        public decimal? valorsegurorctrc { get; set; }

        public decimal? valorsegurorctrcvi { get; set; }

        public decimal? valortotalseguro { get; set; }

        public decimal? valortaxapedagio { get; set; }

        public decimal? valoricms { get; set; }

        public decimal? pesoliquido { get; set; }

        /// <summary>
        /// Required on a non-nullable int never fails, because the value cannot be null, so an
        /// unset utilizarpesobruto reaches validation and the database as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo utilizarpesobruto não foi definido.")]
        public int utilizarpesobruto { get; set; }

        public decimal? pesorealcalculado { get; set; }

        public DateTime? dttemp { get; set; }

        public decimal? valorsegurorctac { get; set; }

        public int? sequenciaentrega { get; set; }

        public int? usuariogerenciamentorisco { get; set; }

        /// <summary>
        /// Same as utilizarpesobruto: Required cannot reject an int, so leaving this unset yields
        /// 0.
        /// </summary>
        [Required(ErrorMessage = "O campo enviadogerenciadorarisco não foi definido.")]
        public int enviadogerenciadorarisco { get; set; }

        public int? codigoprojetoapisul { get; set; }

        public string descricaomercadoriaapisul { get; set; }

        public int? remanifesto { get; set; }

        public int? usuarioliberacaoremanifesto { get; set; }
    }
}
