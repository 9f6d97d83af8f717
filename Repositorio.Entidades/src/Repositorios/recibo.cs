/*
 * Maps one row of the recibo table to an object so that a data-access layer built on
 * DataAnnotations can read, insert and update it. The class has no methods or logic: every member
 * is an auto-property, and the attributes carry the mapping and validation rules. Seven integer
 * key columns identify a row, and the caller must supply all of them. Nullable value types mark
 * columns that may hold NULL. StringLength caps the text columns, and Required sits only on plain
 * int flags. Totals, taxes and references to other documents are stored as given and never
 * computed or checked against each other here.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// The table and schema are named explicitly, so the lowercase class name is not what decides
    /// the mapping, and renaming the class does not move it to another table. The "public" schema
    /// is fixed here rather than left to the provider's default.
    /// </summary>
    [Table("recibo", Schema = "public")]
    public class recibo
    {
        /// <summary>
        /// This is one of seven [Key] properties that together form a composite primary key. Column
        /// Order runs from 0 to 6 and sets the key's sequence, so lookups by key, such as a DbSet
        /// Find, take the values in this order: grupo, empresa, filial, unidade,
        /// diferenciadornumero, serie, numero. DatabaseGeneratedOption.None means the database
        /// assigns none of them, so every key property must be set before insert. Two receipts
        /// equal in the first six and differing only in numero, say 100 and 101, are distinct rows.
        /// Inserting the same seven values twice breaks the key.
        /// </summary>
        [Key]
        [Column(Order = 0), DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key]
        [Column(Order = 1), DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key]
        [Column(Order = 2), DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [Key]
        [Column(Order = 3), DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        /// <summary>
        /// Because the key is composite, changing any one of these seven values on a tracked entity
        /// changes its identity. It does not edit the existing row in place.
        /// </summary>
        [Key]
        [Column(Order = 4), DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int diferenciadornumero { get; set; }

        [Key]
        [Column(Order = 5), DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int serie { get; set; }

        [Key]
        [Column(Order = 6), DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int numero { get; set; }

        /// <summary>
        /// Every timestamp here is nullable, so null is stored as a database NULL and the dates are
        /// not forced to any default. Nothing in the class orders them, so a cancellation date
        /// earlier than the issue date is not rejected here.
        /// </summary>
        public Nullable<DateTime> dtemissao { get; set; }

        public Nullable<DateTime> dtinc { get; set; }

        public Nullable<DateTime> dtalt { get; set; }

        public Nullable<DateTime> dtprevisaoentrega { get; set; }

        public Nullable<DateTime> dtcancelamento { get; set; }

        public Nullable<DateTime> dtexecucao { get; set; }

        /// <summary>
        /// Nullable int lets "not set" (null) be told apart from an explicit 0. Code reading these
        /// values has to handle null before using .Value.
        /// </summary>
        public Nullable<int> codigousuario { get; set; }

        public Nullable<int> semaforo { get; set; }

        /// <summary>
        /// StringLength counts characters and is checked when DataAnnotations validation runs. On
        /// failure it reports the Portuguese message given here. A null string passes this check,
        /// so these limits cap length but never require a value.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }

        /// <summary>
        /// The identifying codes for the parties are kept as strings of up to 20 characters, not
        /// numbers, so leading zeros and non-digit characters survive as written.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoveiculo { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string motorista { get; set; }

        public Nullable<int> pagadorfrete { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string remetente { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string destinatario { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string consignatario { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string redespacho { get; set; }

        /// <summary>
        /// Collection and delivery places each take a 3-character country and state code plus a
        /// 65-character city. The origin and destination fields used for table lookup further down
        /// repeat the same limits.
        /// </summary>
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paiscoleta { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string ufcoleta { get; set; }

        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string cidadecoleta { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paisentrega { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string ufentrega { get; set; }

        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string cidadeentrega { get; set; }

        /// <summary>
        /// No precision or scale is declared on the decimal columns in this class. The stored
        /// precision therefore comes from the database column or from mapping configuration outside
        /// these attributes.
        /// </summary>
        public Nullable<decimal> valortotalprestacao { get; set; }

        public Nullable<int> faturado { get; set; }

        public Nullable<int> filialdestino { get; set; }

        public Nullable<int> unidadedestino { get; set; }

        public Nullable<int> numerocontroleformulario { get; set; }

        /// <summary>
        /// The three carreta fields share veiculo's 7-character limit. Each is validated on its
        /// own, so setting carreta2 while carreta1 is null is not rejected here.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta1 { get; set; }

        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta2 { get; set; }

        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta3 { get; set; }

        /// <summary>
        /// These ints, together with the string and place fields that follow, describe which table
        /// was chosen. They are independent nullable columns with no relation declared between
        /// them, so a partly filled combination is accepted.
        /// </summary>
        public Nullable<int> utilizartabela { get; set; }

        public Nullable<int> tipoconfiguracaotabela { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string complementotipotabela { get; set; }

        public Nullable<int> modelotabela { get; set; }

        public Nullable<int> filialtabela { get; set; }

        public Nullable<int> unidadetabela { get; set; }

        public Nullable<int> codigotabela { get; set; }

        public Nullable<int> versaotabela { get; set; }

        public Nullable<int> sequenciatabela { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paisorigemtabela { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string uforigemtabela { get; set; }

        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string cidadeorigemtabela { get; set; }

        /// <summary>
        /// The regiao fields for origin and destination are capped at 3 characters, the same as the
        /// country and state codes around them.
        /// </summary>
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string regiaoorigemtabela { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paisdestinotabela { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string ufdestinotabela { get; set; }

        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string cidadedestinotabela { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string regiaodestinotabela { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string condicaoespecialtabela { get; set; }

        public Nullable<int> tarifatabela { get; set; }

        public Nullable<int> calcularpesoquantidade { get; set; }

        /// <summary>
        /// The quantity and weight fields are stored side by side with no rule linking them.
        /// pesocubado is not compared with peso, and pesobruto minus pesoimpureza is not written
        /// into peso, unless the code filling the entity does so.
        /// </summary>
        public Nullable<decimal> quantidade { get; set; }

        public Nullable<decimal> pesobruto { get; set; }

        public Nullable<decimal> pesoimpureza { get; set; }

        public Nullable<decimal> peso { get; set; }

        public Nullable<decimal> pesocubado { get; set; }

        public Nullable<decimal> valortotalmercadoria { get; set; }

        /// <summary>
        /// The individual taxa values and valortotaltaxas are separate columns. Since the class
        /// never adds them up, a total of 10 taxas of 5.00 each is not turned into 50.00
        /// automatically. Whatever writes the entity must keep the total consistent.
        /// </summary>
        public Nullable<decimal> valortaxadespacho { get; set; }

        public Nullable<decimal> valortaxaseccat { get; set; }

        public Nullable<decimal> valortaxaademe { get; set; }

        public Nullable<decimal> valortaxagris { get; set; }

        public Nullable<decimal> valortaxaseguro { get; set; }

        public Nullable<decimal> valortaxaentrega { get; set; }

        public Nullable<decimal> valortaxadescarga { get; set; }

        public Nullable<decimal> valortaxareembolso { get; set; }

        public Nullable<decimal> valortaxapedagio { get; set; }

        public Nullable<decimal> valortotaltaxas { get; set; }

        /// <summary>
        /// The freight parts, discount and valorliquido are likewise stored as given. Nothing here
        /// derives valorliquido from the freight values minus valordesconto.
        /// </summary>
        public Nullable<decimal> valorfretepeso { get; set; }

        public Nullable<decimal> tarifapercvalorfrete { get; set; }

        public Nullable<decimal> valorfretemercadoria { get; set; }

        public Nullable<decimal> valordesconto { get; set; }

        public Nullable<decimal> valorliquido { get; set; }

        /// <summary>
        /// A plain int flag goes with a percentage and value pair for each insurance kind, and
        /// valortotalseguro is a separate stored column. Null in any of them means the column is
        /// NULL, not zero.
        /// </summary>
        public Nullable<int> segurorcfdc { get; set; }

        public Nullable<decimal> percsegurorcfdc { get; set; }

        public Nullable<decimal> valorsegurorcfdc { get; set; }

        public Nullable<decimal> percsegurorctrc { get; set; }

        public Nullable<decimal> valorsegurorctrc { get; set; }

        public Nullable<decimal> valortotalseguro { get; set; }

        public Nullable<decimal> valormercadoriasegurocomplementar { get; set; }

        /// <summary>
        /// The tax base, rate and amount are three independent nullable decimals. A base of 1000
        /// and a rate of 12 do not fill valoricms with 120 here; the value must be set explicitly.
        /// </summary>
        public Nullable<decimal> valorbasecalculoicms { get; set; }

        public Nullable<decimal> percaliquotaicms { get; set; }

        public Nullable<decimal> valoricms { get; set; }

        public Nullable<int> recibocomplementar { get; set; }

        public Nullable<int> cargaexpressa { get; set; }

        public Nullable<int> prazopadraoentrega { get; set; }

        public Nullable<int> calcularadicionalentrega { get; set; }

        public Nullable<int> reentrega { get; set; }

        /// <summary>
        /// These five ints have the same names as the key columns filial through numero, with a
        /// suffix. They carry no foreign-key or navigation attribute, so nothing in the model links
        /// them to another receipt row or checks that one exists.
        /// </summary>
        public Nullable<int> filialreciboorigem { get; set; }

        public Nullable<int> unidadereciboorigem { get; set; }

        public Nullable<int> diferenciadornumeroreciboorigem { get; set; }

        public Nullable<int> seriereciboorigem { get; set; }

        public Nullable<int> numeroreciboorigem { get; set; }

        /// <summary>
        /// Unlike most text columns, the observation strings have no StringLength, so validation
        /// puts no length cap on them.
        /// </summary>
        public string observacaopadrao { get; set; }

        public string observacaoicms { get; set; }

        public string observacaodigitada { get; set; }

        public Nullable<int> condicaopagamento { get; set; }

        public Nullable<int> alterarparcelasmanualmente { get; set; }

        public Nullable<int> lotacao { get; set; }

        public Nullable<int> tipodocumento { get; set; }

        public Nullable<decimal> valoradicionalcargaexpressa { get; set; }

        public Nullable<decimal> valorpedagiodestacado { get; set; }

        public Nullable<decimal> quantidadeentregas { get; set; }

        public Nullable<decimal> valoradicionaladvalorem { get; set; }

        /// <summary>
        /// This is another group of five ints shaped like the last five key columns. It is a plain
        /// set of nullable values with no declared relation.
        /// </summary>
        public Nullable<int> filialnfse { get; set; }

        public Nullable<int> unidadenfse { get; set; }

        public Nullable<int> diferenciadornumeronfse { get; set; }

        public Nullable<int> serienfse { get; set; }

        public Nullable<int> numeronfse { get; set; }

        public Nullable<decimal> perctaxaadministracao { get; set; }

        public Nullable<decimal> valortaxaadministracao { get; set; }

        public Nullable<int> pedagiocompoebasecalculo { get; set; }

        /// <summary>
        /// Every Required property in the class is a non-nullable int, so it always holds a value.
        /// An object created without setting it carries 0, and that 0 is what gets written to the
        /// column.
        /// </summary>
        [Required(ErrorMessage = "O campo alterarcontabilizacaomanualmente não foi definido.")]
        public int alterarcontabilizacaomanualmente { get; set; }

        [Required(ErrorMessage = "O campo digitaritensnotafiscal não foi definido.")]
        public int digitaritensnotafiscal { get; set; }

        [Required(ErrorMessage = "O campo utilizarpesobruto não foi definido.")]
        public int utilizarpesobruto { get; set; }

        [Required(ErrorMessage = "O campo faturaremissao não foi definido.")]
        public int faturaremissao { get; set; }

        /// <summary>
        /// The cedente fields are optional. bancocedente is a nullable int while agency, account
        /// and code are strings, capped at 7, 15 and 17 characters.
        /// </summary>
        public Nullable<int> bancocedente { get; set; }

        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string agenciacedente { get; set; }

        [StringLength(15, ErrorMessage = "O tamanho máximo são 15 caracteres.")]
        public string contacedente { get; set; }

        [StringLength(17, ErrorMessage = "O tamanho máximo são 17 caracteres.")]
        public string codigocedente { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string modalidadecobranca { get; set; }

        public Nullable<int> filialcarteira { get; set; }

        public Nullable<int> unidadecarteira { get; set; }

        public Nullable<DateTime> dtagendamentoentrega { get; set; }

        public Nullable<int> usuariomarkmanifesto { get; set; }

        public Nullable<decimal> quantidadereferenciacalculo { get; set; }

        /// <summary>
        /// The parametro, filial and unidade columns for origin and destination are stored
        /// independently of the place strings above them. Any agreement between the two sets is
        /// left to the code that fills them.
        /// </summary>
        public Nullable<int> parametroorigemtabela { get; set; }

        public Nullable<int> filialorigemtabela { get; set; }

        public Nullable<int> unidadeorigemtabela { get; set; }

        public Nullable<int> parametrodestinotabela { get; set; }

        public Nullable<int> filialdestinotabela { get; set; }

        public Nullable<int> unidadedestinotabela { get; set; }

        [Required(ErrorMessage = "O campo utilizartabelaafretamento não foi definido.")]
        public int utilizartabelaafretamento { get; set; }

        public Nullable<decimal> valorfretefreteiro { get; set; }

        public Nullable<decimal> valorpedagiofreteiro { get; set; }

        /// <summary>
        /// m3 is a nullable decimal stored alongside the weight fields. It has no link to
        /// pesocubado in this class.
        /// </summary>
        public Nullable<decimal> m3 { get; set; }

        [Required(ErrorMessage = "O campo icms não foi definido.")]
        public int icms { get; set; }

        public Nullable<int> tipoprazoentrega { get; set; }

        [Required(ErrorMessage = "O campo devolucao não foi definido.")]
        public int devolucao { get; set; }

        public Nullable<int> tipofrete { get; set; }

        /// <summary>
        /// The payer's code follows the same 20-character string form as the other party codes. It
        /// sits next to the separate pagadorfrete int, and no rule keeps the two in step.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigopagadorfrete { get; set; }

        [Required(ErrorMessage = "O campo tipofreteinformadomanualmente não foi definido.")]
        public int tipofreteinformadomanualmente { get; set; }

        [Required(ErrorMessage = "O campo cortesia não foi definido.")]
        public int cortesia { get; set; }

        [Required(ErrorMessage = "O campo alteradosegurosmanualmente não foi definido.")]
        public int alteradosegurosmanualmente { get; set; }

        public Nullable<int> usuarioemissor { get; set; }

        public Nullable<DateTime> dtentrega { get; set; }

        [Required(ErrorMessage = "O campo informarnaturezamercadoria não foi definido.")]
        public int informarnaturezamercadoria { get; set; }

        [Required(ErrorMessage = "O campo informarespeciemercadoria não foi definido.")]
        public int informarespeciemercadoria { get; set; }

        [Required(ErrorMessage = "O campo tipo não foi definido.")]
        public int tipo { get; set; }

        [Required(ErrorMessage = "O campo observacaodigitadaobrigatorio não foi definido.")]
        public int observacaodigitadaobrigatorio { get; set; }

        public Nullable<int> reduzidovendas { get; set; }

        public Nullable<int> historicovendas { get; set; }

        public Nullable<int> centrocustovendas { get; set; }

        public string historicodescricaovendas { get; set; }

        public Nullable<int> reduzidoclientes { get; set; }

        public Nullable<int> historicoclientes { get; set; }

        public string historicodescricaoclientes { get; set; }

        public Nullable<int> quantidadeetiquetas { get; set; }

        [Required(ErrorMessage = "O campo pagadorfreteemissao não foi definido.")]
        public int pagadorfreteemissao { get; set; }

        [Required(ErrorMessage = "O campo refaturado não foi definido.")]
        public int refaturado { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string rota { get; set; }

        [Required(ErrorMessage = "O campo alterarcomissoesmanualmente não foi definido.")]
        public int alterarcomissoesmanualmente { get; set; }

        public Nullable<int> empresalocadoveiculo { get; set; }

        public Nullable<int> filiallocadoveiculo { get; set; }

        public Nullable<int> unidadelocadoveiculo { get; set; }

        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string atividadeveiculo { get; set; }

        [Required(ErrorMessage = "O campo limitecreditobloqueado não foi definido.")]
        public int limitecreditobloqueado { get; set; }

        public Nullable<int> servico { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numeropasta { get; set; }

        /// <summary>
        /// The bairro columns allow 60 characters, a cap separate from the 65-character city
        /// fields.
        /// </summary>
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairroorigemtabela { get; set; }

        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairrodestinotabela { get; set; }

        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairrocoleta { get; set; }

        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairroentrega { get; set; }

        [Required(ErrorMessage = "O campo tiponotafiscalgerada não foi definido.")]
        public int tiponotafiscalgerada { get; set; }

        public Nullable<DateTime> dtiniciodescarga { get; set; }

        public Nullable<int> usuariomarkprotocolo { get; set; }

        /// <summary>
        /// The tax-status codes are 3-character strings, each followed by its own base, rate and
        /// amount decimals. As with the other taxes, none of these amounts is computed here.
        /// </summary>
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string situacaotributariapis { get; set; }

        public Nullable<decimal> valorbasepis { get; set; }

        public Nullable<decimal> percaliquotapis { get; set; }

        public Nullable<decimal> valorpis { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string situacaotributariacofins { get; set; }

        public Nullable<decimal> valorbasecofins { get; set; }

        public Nullable<decimal> percaliquotacofins { get; set; }

        public Nullable<decimal> valorcofins { get; set; }

        /// <summary>
        /// This group has an empresa column and no serie column, so its shape differs from the
        /// five-field groups that mirror the key. Code copying values between groups must map each
        /// field by name.
        /// </summary>
        public Nullable<int> usuariomarkroteirocarregamento { get; set; }

        public Nullable<int> empresaroteirocarregamentomarcado { get; set; }

        public Nullable<int> filialroteirocarregamentomarcado { get; set; }

        public Nullable<int> unidaderoteirocarregamentomarcado { get; set; }

        public Nullable<int> diferenciadornumeroroteirocarregamentomarcado { get; set; }

        public Nullable<int> numeroroteirocarregamentomarcado { get; set; }

        [Required(ErrorMessage = "O campo contabilizarcreditodebitopis não foi definido.")]
        public int contabilizarcreditodebitopis { get; set; }

        [Required(ErrorMessage = "O campo contabilizarcreditodebitocofins não foi definido.")]
        public int contabilizarcreditodebitocofins { get; set; }

        public Nullable<int> usuariomarknotafiscalservico { get; set; }

        public Nullable<int> gerarnotafiscalservico { get; set; }

        public Nullable<int> usuariomarketag { get; set; }

        [Required(ErrorMessage = "O campo contabilizacaobackground não foi definido.")]
        public int contabilizacaobackground { get; set; }

        [Required(ErrorMessage = "O campo tipoinclusao não foi definido.")]
        public int tipoinclusao { get; set; }

        public Nullable<int> finalidade { get; set; }

        public Nullable<int> responsavelseguro { get; set; }

        public Nullable<int> origemveiculo { get; set; }

        /// <summary>
        /// The manifest references come in two groups of five nullable ints, one for the vehicle's
        /// origin and one for issue. Each field may be null on its own.
        /// </summary>
        public Nullable<int> filialmanifestoorigemveiculo { get; set; }

        public Nullable<int> unidademanifestoorigemveiculo { get; set; }

        public Nullable<int> diferenciadornumeromanifestoorigemveiculo { get; set; }

        public Nullable<int> seriemanifestoorigemveiculo { get; set; }

        public Nullable<int> numeromanifestoorigemveiculo { get; set; }

        public Nullable<int> filialmanifestoemissao { get; set; }

        public Nullable<int> unidademanifestoemissao { get; set; }

        public Nullable<int> diferenciadornumeromanifestoemissao { get; set; }

        public Nullable<int> seriemanifestoemissao { get; set; }

        public Nullable<int> numeromanifestoemissao { get; set; }

        public Nullable<decimal> valorcontribuicaoprevidenciaria { get; set; }

        public Nullable<decimal> percaliquotacontribuicaoprevidenciaria { get; set; }

        public Nullable<decimal> valorbasecontribuicaoprevidenciaria { get; set; }

        /// <summary>
        /// pub_dtcancelamento is a separate nullable timestamp from dtcancelamento. Setting one
        /// does not set the other.
        /// </summary>
        public Nullable<System.DateTime> pub_dtcancelamento { get; set; }

        public Nullable<int> usuariomarkprogramacaoembarque { get; set; }

        /// <summary>
        /// tiponegocio is the only Nullable&lt;long&gt; in the class, so unlike the other ints its
        /// range goes beyond Int32.MaxValue.
        /// </summary>
        public Nullable<long> tiponegocio { get; set; }

        public Nullable<int> usuariomarkcoleta { get; set; }

        public Nullable<int> tipocarga { get; set; }

        public Nullable<int> tipofrota { get; set; }

        [Required(ErrorMessage = "O campo complementar não foi definido.")]
        public int complementar { get; set; }

        /// <summary>
        /// The ISS base, rate and amount form one more independent nullable trio, stored without
        /// calculation.
        /// </summary>
        public Nullable<decimal> valorbasecalculoiss { get; set; }

        public Nullable<decimal> percaliquotaiss { get; set; }

        public Nullable<decimal> valoriss { get; set; }

        /// <summary>
        /// numerodtadi holds up to 20 characters. The required int tiponumerodtadi is a separate
        /// column, and its value is not checked against the string.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numerodtadi { get; set; }

        public Nullable<int> estabelecimentoorigem { get; set; }

        public Nullable<int> estabelecimentodestino { get; set; }

        public Nullable<decimal> percbasecalculoicms { get; set; }

        [Required(ErrorMessage = "O campo alteradoimpostosmanualmente não foi definido.")]
        public int alteradoimpostosmanualmente { get; set; }

        [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
        public string naturezamercadoria { get; set; }

        [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
        public string especiemercadoria { get; set; }

        public Nullable<decimal> quantidadecalculofrete { get; set; }

        [Required(ErrorMessage = "O campo utilizarquantidadecalculofrete não foi definido.")]
        public int utilizarquantidadecalculofrete { get; set; }

        [Required(ErrorMessage = "O campo remetenteinscricaoestadualdiferenciada não foi definido.")]
        public int remetenteinscricaoestadualdiferenciada { get; set; }

        [Required(ErrorMessage = "O campo destinatarioinscricaoestadualdiferenciada não foi definido.")]
        public int destinatarioinscricaoestadualdiferenciada { get; set; }

        [Required(ErrorMessage = "O campo consignatarioinscricaoestadualdiferenciada não foi definido.")]
        public int consignatarioinscricaoestadualdiferenciada { get; set; }

        [Required(ErrorMessage = "O campo redespachoinscricaoestadualdiferenciada não foi definido.")]
        public int redespachoinscricaoestadualdiferenciada { get; set; }

        public Nullable<int> freteredespacho { get; set; }

        [Required(ErrorMessage = "O campo informadoredespacho não foi definido.")]
        public int informadoredespacho { get; set; }

        [Required(ErrorMessage = "O campo tipocargainformadomanualmente não foi definido.")]
        public int tipocargainformadomanualmente { get; set; }

        [Required(ErrorMessage = "O campo tiponumerodtadi não foi definido.")]
        public int tiponumerodtadi { get; set; }

        [Required(ErrorMessage = "O campo tamanhocontainer não foi definido.")]
        public int tamanhocontainer { get; set; }

        [Required(ErrorMessage = "O campo mercadoriadestinadaexportacao não foi definido.")]
        public int mercadoriadestinadaexportacao { get; set; }

        [Required(ErrorMessage = "O campo mercadoriadestinadaexportacaoinformadomanualmente não foi definido.")]
        public int mercadoriadestinadaexportacaoinformadomanualmente { get; set; }

        /// <summary>
        /// pesoliquido is a separate column from peso and pesobruto, and its value is not derived
        /// from them.
        /// </summary>
        public Nullable<decimal> pesoliquido { get; set; }

        [Required(ErrorMessage = "O campo ajustarvalorfrete não foi definido.")]
        public int ajustarvalorfrete { get; set; }

        public Nullable<decimal> valortotalmercadoriacalculofrete { get; set; }

        [Required(ErrorMessage = "O campo utilizarvalormercadoriacalculofrete não foi definido.")]
        public int utilizarvalormercadoriacalculofrete { get; set; }

        [Required(ErrorMessage = "O campo comboio não foi definido.")]
        public int comboio { get; set; }

        [Required(ErrorMessage = "O campo containervazio não foi definido.")]
        public int containervazio { get; set; }

        public Nullable<int> tipocontainer { get; set; }

        /// <summary>
        /// containers is a single string capped at 100 characters. Several entries stored in it
        /// must fit within that total.
        /// </summary>
        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        public string containers { get; set; }

        public Nullable<int> quantidadepallets { get; set; }

        /// <summary>
        /// The four formula values are independent nullable decimals. None of them feeds
        /// valorfretepeso or any total in this class.
        /// </summary>
        public Nullable<decimal> valorfreteformulaa { get; set; }

        public Nullable<decimal> valorfreteformulab { get; set; }

        public Nullable<decimal> valorfreteformulac { get; set; }

        public Nullable<decimal> valorfreteformulad { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigotomadorservico { get; set; }

        public Nullable<int> tomadorservico { get; set; }

        public Nullable<decimal> valortotalmercadoriaefeitoseguro { get; set; }

        public Nullable<decimal> temperaturaminima { get; set; }

        public Nullable<decimal> temperaturamaxima { get; set; }

        /// <summary>
        /// The coordinates are decimals, so values go into the column in base-10 form without
        /// binary floating-point rounding. Null means no coordinate was recorded.
        /// </summary>
        public Nullable<decimal> latitudecoleta { get; set; }

        public Nullable<decimal> longitudecoleta { get; set; }

        public Nullable<decimal> latitudeentrega { get; set; }

        public Nullable<decimal> longitudeentrega { get; set; }

        public Nullable<decimal> valorbasecalculoaproveitamentocreditoicms { get; set; }

        public Nullable<decimal> percaliquotaaproveitamentocreditoicms { get; set; }

        public Nullable<decimal> valoraproveitamentocreditoicms { get; set; }

        public Nullable<int> opcaofiscalemitente { get; set; }

        public Nullable<decimal> pesobalanca { get; set; }

        /// <summary>
        /// This string has no StringLength, so its length is not limited by validation.
        /// </summary>
        public string numeroagrupadordocumentoautomatico { get; set; }

        [Required(ErrorMessage = "O campo ixlanor não foi definido.")]
        public int ixlanor { get; set; }

        public Nullable<DateTime> dtprevisaochegada { get; set; }

        public Nullable<int> situacao { get; set; }

        public Nullable<decimal> valorreceber { get; set; }

        public Nullable<decimal> taracontainers { get; set; }

        public Nullable<decimal> valorimpostodescontarvalorreceber { get; set; }

        public Nullable<decimal> pesomaterialcontrole { get; set; }

        [Required(ErrorMessage = "O campo utilizarvalormercadoriaefeitoseguro não foi definido.")]
        public int utilizarvalormercadoriaefeitoseguro { get; set; }

        public Nullable<DateTime> dtarquivocomprovanteentrega { get; set; }

        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string caracteristicaveiculo { get; set; }

        [Required(ErrorMessage = "O campo caracteristicaveiculoinformadomanualmente não foi definido.")]
        public int caracteristicaveiculoinformadomanualmente { get; set; }

        /// <summary>
        /// numerolacre allows 50 characters, held as one string.
        /// </summary>
        [StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
        public string numerolacre { get; set; }

        public Nullable<int> carga { get; set; }

        public Nullable<int> utilizadonotafiscalclientexml { get; set; }

        [Required(ErrorMessage = "O campo milkrun não foi definido.")]
        public int milkrun { get; set; }

        public Nullable<decimal> valorcontainer { get; set; }

        [Required(ErrorMessage = "O campo cargarefrigerada não foi definido.")]
        public int cargarefrigerada { get; set; }

        public Nullable<int> trajeto { get; set; }

        public Nullable<int> origemtrajeto { get; set; }

        public Nullable<int> calcularfrete { get; set; }

        public Nullable<int> buscartabelafrete { get; set; }

        public Nullable<int> buscartrajeto { get; set; }

        public Nullable<int> cotacaocomposicao { get; set; }

        public Nullable<int> coletacomposicao { get; set; }

        public Nullable<decimal> valortotalproduto { get; set; }

        public Nullable<int> origemconsignatario { get; set; }

        [Required(ErrorMessage = "O campo utilizartabelainformadomanualmente não foi definido.")]
        public int utilizartabelainformadomanualmente { get; set; }

        /// <summary>
        /// marcaproduto has no length attribute, so validation does not cap it.
        /// </summary>
        public string marcaproduto { get; set; }

        public Nullable<int> buscarfilialunidadedestino { get; set; }

        public Nullable<int> buscarrota { get; set; }

        public Nullable<int> coletavalorfretecomposicao { get; set; }

        public Nullable<int> utilizarnotafiscalmae { get; set; }

        public Nullable<int> geradopor { get; set; }

        public Nullable<int> usuariocancelamento { get; set; }

        /// <summary>
        /// observacaocancelamento is uncapped text. Nothing here ties it to dtcancelamento or
        /// usuariocancelamento being set.
        /// </summary>
        public string observacaocancelamento { get; set; }

        public Nullable<int> origemdadosseguro { get; set; }

        public Nullable<int> quantidadeetiquetasidentificacaovolume { get; set; }

        [Required(ErrorMessage = "O campo etiquetasimpressas não foi definido.")]
        public int etiquetasimpressas { get; set; }

        /// <summary>
        /// The insurer's code, policy number and averbacao number are optional strings capped at
        /// 20, 20 and 40 characters. Null passes validation.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoseguradora { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numeroapoliceseguradora { get; set; }

        [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
        public string numeroaverbacaoseguradora { get; set; }

    }
}
