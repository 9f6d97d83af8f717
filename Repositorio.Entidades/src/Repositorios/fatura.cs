/*
 * Maps one row of table fatura in schema public to a plain property bag with no behaviour of its
 * own, which a context reads and writes through these attributes. Five int columns together
 * identify the row: empresa, grupo, filial, unidade and sequencia. The database generates none of
 * them. Apart from those five and operacao, posicaopefin and geraredi, every property is a
 * Nullable value or a string, so an unset field is stored as NULL. Most strings carry a
 * StringLength limit that annotation validation enforces with the message shown. observacao,
 * observacaointerna, querystringcte and querystringfatura have no limit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// The Table attribute fixes both the table name and the schema, so renaming the class does not
    /// change the table it maps to; only editing this attribute does.
    /// </summary>
    [Table("fatura", Schema = "public")]  //VERIFICACAOENTIDADE0001
    public class fatura
    {
        /// <summary>
        /// The five Key attributes form a composite key, and Column Order 0 to 4 sets the sequence
        /// in which key values are expected, as in Find(empresa, grupo, filial, unidade, sequencia)
        /// called as Find(1, 2, 3, 4, 5); swapping two Order numbers changes which argument matches
        /// which column.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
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
        public int sequencia { get; set; }
        /// <summary>
        /// The documentoorigem properties and numeroparcela are independent nullable columns; no
        /// foreign key or navigation property ties them to another entity in this mapping.
        /// </summary>
        public Nullable<int> tipodocumentoorigem { get; set; }
        public Nullable<int> grupodocumentoorigem { get; set; }
        public Nullable<int> empresadocumentoorigem { get; set; }
        public Nullable<int> filialdocumentoorigem { get; set; }
        public Nullable<int> unidadedocumentoorigem { get; set; }
        /// <summary>
        /// StringLength(20) makes validation reject a 21-character value with this message, while a
        /// null string passes because StringLength only measures non-null values.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissordocumentoorigem { get; set; }
        public Nullable<int> diferenciadornumerodocumentoorigem { get; set; }
        public Nullable<int> seriedocumentoorigem { get; set; }
        public Nullable<int> numerosequenciadocumentoorigem { get; set; }
        public Nullable<int> numeroparcela { get; set; }
        /// <summary>
        /// All the dt properties are Nullable&lt;DateTime&gt;, so leaving one unset stores NULL
        /// rather than DateTime.MinValue.
        /// </summary>
        public Nullable<DateTime> dtemissao { get; set; }
        public Nullable<DateTime> dtinc { get; set; }
        public Nullable<DateTime> dtalt { get; set; }
        public Nullable<DateTime> dtvencimento { get; set; }
        public Nullable<DateTime> dtprevisaopagamento { get; set; }
        public Nullable<DateTime> dtpagamento { get; set; }
        public Nullable<DateTime> dtcartorio { get; set; }
        public Nullable<DateTime> dtprotesto { get; set; }
        public Nullable<DateTime> dtdesconto { get; set; }
        public Nullable<DateTime> dtjuridico { get; set; }
        public Nullable<DateTime> dtcancelamento { get; set; }
        public Nullable<DateTime> dtbasevencimento { get; set; }
        public Nullable<int> codigousuario { get; set; }
        public Nullable<int> semaforo { get; set; }
        /// <summary>
        /// The decimal amounts from here on are Nullable&lt;decimal&gt; with no precision
        /// attribute, so their scale comes from the mapping conventions or the existing table
        /// rather than from this class.
        /// </summary>
        public Nullable<decimal> valortitulo { get; set; }
        public Nullable<decimal> valortotal { get; set; }
        public Nullable<decimal> valorpagamentoparcial { get; set; }
        public Nullable<decimal> valorsaldoreceber { get; set; }
        public Nullable<int> diferenciadornumero { get; set; }
        public Nullable<int> numero { get; set; }
        public Nullable<int> composicao { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cliente { get; set; }
        public Nullable<int> pesquisado { get; set; }
        public Nullable<int> selecionadofaturar { get; set; }
        /// <summary>
        /// codigobarra and codigobarrafonte accept up to 44 characters and linhadigitavel up to 47,
        /// so a 45-character value fails on codigobarra yet would pass on linhadigitavel.
        /// </summary>
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string codigobarra { get; set; }
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string codigobarrafonte { get; set; }
        [StringLength(47, ErrorMessage = "O tamanho máximo são 47 caracteres.")]
        public string linhadigitavel { get; set; }
        public Nullable<int> banco { get; set; }
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string agencia { get; set; }
        [StringLength(15, ErrorMessage = "O tamanho máximo são 15 caracteres.")]
        public string conta { get; set; }
        [StringLength(17, ErrorMessage = "O tamanho máximo são 17 caracteres.")]
        public string codigocedente { get; set; } //VERIFICACAOENTIDADE0002
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string modalidadecobranca { get; set; }
        public Nullable<int> tipopagamento { get; set; }
        public Nullable<int> filialcarteira { get; set; }
        public Nullable<decimal> valordescontopreimpressao { get; set; }
        public Nullable<decimal> valordescontosconcedidos { get; set; }
        public Nullable<decimal> valorreal { get; set; }
        public Nullable<decimal> valordescontorefaturamento { get; set; }
        public Nullable<decimal> valordescontodocumento { get; set; }
        public Nullable<decimal> percbaseinss { get; set; }
        public Nullable<decimal> valorbaseinss { get; set; }
        public Nullable<decimal> aliquotainss { get; set; }
        public Nullable<decimal> valorinss { get; set; }
        public Nullable<decimal> valordescontodtpagamento { get; set; }
        public Nullable<decimal> valorordemcredito { get; set; }
        public Nullable<decimal> valordiferencapagamenor { get; set; }
        public Nullable<decimal> valorjurosrecebidos { get; set; }
        public Nullable<decimal> valordevolucao { get; set; }
        public Nullable<decimal> perccreditopresumido { get; set; }
        public Nullable<decimal> valorcreditopresumido { get; set; }
        public Nullable<decimal> valorportebancario { get; set; }
        public Nullable<decimal> valorimpressao { get; set; }
        public Nullable<decimal> valorliquido { get; set; }
        public Nullable<decimal> valoroutrasdespesas { get; set; }
        public Nullable<int> cep { get; set; }
        public Nullable<decimal> valorcartorio { get; set; }
        public Nullable<decimal> valorprotesto { get; set; }
        public Nullable<decimal> valorjuridico { get; set; }
        public Nullable<decimal> valorjurosacrescidos { get; set; }
        /// <summary>
        /// pais and uf both allow 3 characters, so a 4-character value, even one that only adds a
        /// trailing space, fails validation.
        /// </summary>
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string pais { get; set; }
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string uf { get; set; }
        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string cidade { get; set; }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairro { get; set; }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string endereco { get; set; }
        public Nullable<int> endereconumero { get; set; }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string complemento { get; set; }
        public Nullable<int> unidadecarteira { get; set; }
        /// <summary>
        /// observacao has no StringLength, so annotation validation places no limit on it and any
        /// bound comes only from the database column.
        /// </summary>
        public string observacao { get; set; }
        public Nullable<int> reduzidocaixa { get; set; }
        public Nullable<int> tipoliquidacao { get; set; }
        public Nullable<decimal> percentualjuros { get; set; }
        public Nullable<decimal> percentualmulta { get; set; }
        public Nullable<decimal> valordiarioatraso { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string nossonumero { get; set; }
        public Nullable<int> posicaocnab { get; set; }
        public Nullable<int> nroremessa { get; set; }
        public Nullable<DateTime> dtemissaodocumentoorigem { get; set; }
        public Nullable<int> tipodocumentofaturado { get; set; }
        public Nullable<DateTime> dtexportacaocliente { get; set; }
        public Nullable<int> vinculo { get; set; }
        [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
        public string contato { get; set; }
        public Nullable<int> diasprotesto { get; set; }
        public Nullable<int> frete { get; set; }
        public Nullable<decimal> valorpis { get; set; }
        public Nullable<decimal> valorcofins { get; set; }
        public Nullable<int> portador { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigocartorio { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numeroprotocolocartorio { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigocobrancaextrajudicial { get; set; }
        public Nullable<DateTime> dtcobrancaextrajudicial { get; set; }
        /// <summary>
        /// operacao is a non-nullable int, so Required never sees null and passes even when the
        /// property keeps its default 0; the caller has to set the intended value, and the same
        /// holds for posicaopefin and geraredi below.
        /// </summary>
        [Required(ErrorMessage = "O campo operacao não foi definido.")]
        public int operacao { get; set; }
        public Nullable<int> usuarioemissor { get; set; }
        public string observacaointerna { get; set; }
        public Nullable<int> filialpagador { get; set; }
        public Nullable<int> unidadepagador { get; set; }
        [StringLength(1, ErrorMessage = "O tamanho máximo são 1 caracteres.")]
        public string codigocarteiracedente { get; set; }
        public Nullable<decimal> valoricmssubstituicaotributaria { get; set; }
        public Nullable<decimal> valorcsll { get; set; }
        public Nullable<decimal> valorir { get; set; }
        public Nullable<int> usuariomarkprotocolo { get; set; }
        public Nullable<int> tipocontato { get; set; }
        public Nullable<int> tipocontatocategoria { get; set; }
        public Nullable<int> usuariomarkdescontoafretamento { get; set; }
        [Required(ErrorMessage = "O campo posicaopefin não foi definido.")]
        public int posicaopefin { get; set; }
        public Nullable<int> numeroremessapefin { get; set; }
        public Nullable<int> usuariomarkpefin { get; set; }
        /// <summary>
        /// codigoidentificacaodepositante and identificador are Nullable&lt;long&gt;, so unlike the
        /// int columns around them they can hold values above int.MaxValue (2147483647).
        /// </summary>
        public Nullable<long> codigoidentificacaodepositante { get; set; }
        public string querystringcte { get; set; }
        public string querystringfatura { get; set; }
        public Nullable<long> identificador { get; set; }
        public Nullable<int> contabilizacaobackground { get; set; }
        [Required(ErrorMessage = "O campo geraredi não foi definido.")]
        public int geraredi { get; set; }
        public Nullable<int> numeropedido { get; set; }
        public Nullable<int> situacaoemail { get; set; }
        public Nullable<int> usuariomark { get; set; }
        /// <summary>
        /// This is the last mapped column; a column added to the table is neither read nor written
        /// until a matching property is added here.
        /// </summary>
        public Nullable<int> usuariomarkcompensacaoentrecontas { get; set; }
    }
}
