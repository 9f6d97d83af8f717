/*
 * Maps loteexportacaoedi_registro in schema public, keyed like loteexportacaoedi plus
 * sequenciaregistro. A row can reference up to four documents through parallel column groups,
 * unsuffixed and then suffixes 1 to 3. It can also hold up to four amount, due-date and payer
 * groups, bank details and four item numbers. The cancelamento fields have the same shape as this
 * class's own key, so they can hold the key of another row in this table.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("loteexportacaoedi_registro", Schema="public")]
    public class loteexportacaoedi_registro
    {
    
        /// <summary>
        /// Required has no effect on these non-nullable key fields, since they can't be null.
        /// DatabaseGeneratedOption.None leaves every key part for the caller to set before insert.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required(ErrorMessage="O campo grupo não foi definido.")]
        public int grupo { get; set; }
    
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required(ErrorMessage="O campo empresa não foi definido.")]
        public int empresa { get; set; }
    
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required(ErrorMessage="O campo sequencia não foi definido.")]
        public long sequencia { get; set; }
    
        /// <summary>
        /// Order 3 puts sequenciaregistro last, so it only has to be unique within one grupo,
        /// empresa, sequencia batch.
        /// </summary>
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Required(ErrorMessage="O campo sequenciaregistro não foi definido.")]
        public int sequenciaregistro { get; set; }
    
        /// <summary>
        /// This is the first document reference. Its fields, from tipodocumento to
        /// numerosequenciadocumento, name the type, group, company, branch, unit, issuer, issue
        /// date, differentiator, series and number. All are nullable, so a row may reference no
        /// document.
        /// </summary>
        public Nullable<int> tipodocumento { get; set; }
    
        public Nullable<int> grupodocumento { get; set; }
    
        public Nullable<int> empresadocumento { get; set; }
    
        public Nullable<int> filialdocumento { get; set; }
    
        public Nullable<int> unidadedocumento { get; set; }
    
        /// <summary>
        /// The issuer field of each document reference, here and in the groups suffixed 1 to 3, is
        /// capped at 20 characters by validation.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissordocumento { get; set; }
    
        public Nullable<System.DateTime> dtemissaodocumento { get; set; }
    
        public Nullable<int> diferenciadornumerodocumento { get; set; }
    
        public Nullable<int> seriedocumento { get; set; }
    
        public Nullable<int> numerosequenciadocumento { get; set; }
    
        public string observacao { get; set; }
    
        /// <summary>
        /// Suffixes 1, 2 and 3 repeat the same set of document fields, giving three more document
        /// references with identical types and limits.
        /// </summary>
        public Nullable<int> tipodocumento1 { get; set; }
    
        public Nullable<int> grupodocumento1 { get; set; }
    
        public Nullable<int> empresadocumento1 { get; set; }
    
        public Nullable<int> filialdocumento1 { get; set; }
    
        public Nullable<int> unidadedocumento1 { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissordocumento1 { get; set; }
    
        public Nullable<System.DateTime> dtemissaodocumento1 { get; set; }
    
        public Nullable<int> diferenciadornumerodocumento1 { get; set; }
    
        public Nullable<int> seriedocumento1 { get; set; }
    
        public Nullable<int> numerosequenciadocumento1 { get; set; }
    
        public Nullable<int> tipodocumento2 { get; set; }
    
        public Nullable<int> grupodocumento2 { get; set; }
    
        public Nullable<int> empresadocumento2 { get; set; }
    
        public Nullable<int> filialdocumento2 { get; set; }
    
        public Nullable<int> unidadedocumento2 { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissordocumento2 { get; set; }
    
        public Nullable<System.DateTime> dtemissaodocumento2 { get; set; }
    
        public Nullable<int> diferenciadornumerodocumento2 { get; set; }
    
        public Nullable<int> seriedocumento2 { get; set; }
    
        public Nullable<int> numerosequenciadocumento2 { get; set; }
    
        public Nullable<int> tipodocumento3 { get; set; }
    
        public Nullable<int> grupodocumento3 { get; set; }
    
        public Nullable<int> empresadocumento3 { get; set; }
    
        public Nullable<int> filialdocumento3 { get; set; }
    
        public Nullable<int> unidadedocumento3 { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissordocumento3 { get; set; }
    
        public Nullable<System.DateTime> dtemissaodocumento3 { get; set; }
    
        public Nullable<int> diferenciadornumerodocumento3 { get; set; }
    
        public Nullable<int> seriedocumento3 { get; set; }
    
        public Nullable<int> numerosequenciadocumento3 { get; set; }
    
        public Nullable<int> codigoprodutodocumento { get; set; }
    
        public Nullable<decimal> valorreferencia { get; set; }
    
        /// <summary>
        /// filelogic and aconinvoicenumber are validated at 20 characters and
        /// acondebtororcreditorcode at 7. filelogic2 below has no limit.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string filelogic { get; set; }

        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string aconinvoicenumber { get; set; }

        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string acondebtororcreditorcode { get; set; }
    
        /// <summary>
        /// Required never fails on an int, so a cancelamentoenviado that was never set is stored as
        /// 0.
        /// </summary>
        [Required(ErrorMessage="O campo cancelamentoenviado não foi definido.")]
        public int cancelamentoenviado { get; set; }
    
        public Nullable<long> ediexportacao { get; set; }
    
        public Nullable<int> bancodocumento { get; set; }
    
        /// <summary>
        /// Validation caps agenciadocumento at 7 characters and contadocumento at 15.
        /// </summary>
        [StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string agenciadocumento { get; set; }
    
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string contadocumento { get; set; }
    
        /// <summary>
        /// Each of these four nullable item-number fields adds one more item to its name. The
        /// entity defines no relation among them.
        /// </summary>
        public Nullable<int> numerosequenciaitem { get; set; }
    
        public Nullable<int> numerosequenciaitemitem { get; set; }
    
        public Nullable<int> numerosequenciaitemitemitem { get; set; }
    
        public Nullable<int> numerosequenciaitemitemitemitem { get; set; }
    
        /// <summary>
        /// Validation allows at most one character.
        /// </summary>
        [StringLength(1, ErrorMessage="O tamanho máximo são 1 caracteres.")]
        public string situacaoenvio { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigopagador { get; set; }
    
        public string filelogic2 { get; set; }
    
        public string referenciabancaria { get; set; }
    
        /// <summary>
        /// These four fields match this class's key in order and type (int, int, long, int), so
        /// together they can hold the full key of another loteexportacaoedi_registro row. All four
        /// are nullable.
        /// </summary>
        public Nullable<int> grupocancelamento { get; set; }
    
        public Nullable<int> empresacancelamento { get; set; }
    
        public Nullable<long> sequenciacancelamento { get; set; }
    
        public Nullable<int> sequenciaregistrocancelamento { get; set; }
    
        /// <summary>
        /// Amount, due date and payer appear as four parallel groups: unsuffixed, then 2 and 3, and
        /// further down 1. Each payer field is capped at 20 characters.
        /// </summary>
        public Nullable<decimal> valor { get; set; }
    
        public Nullable<System.DateTime> dtvencimento { get; set; }
    
        public Nullable<decimal> valor2 { get; set; }
    
        public Nullable<System.DateTime> dtvencimento2 { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigopagador2 { get; set; }
    
        public Nullable<decimal> valor3 { get; set; }
    
        public Nullable<System.DateTime> dtvencimento3 { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigopagador3 { get; set; }
    
        /// <summary>
        /// camposadicionais is free text with no length limit.
        /// </summary>
        public string camposadicionais { get; set; }
    
        public Nullable<decimal> valor1 { get; set; }
    
        public Nullable<System.DateTime> dtvencimento1 { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigopagador1 { get; set; }

        public Nullable<int> idtipointegracao { get; set; }

    }
}
