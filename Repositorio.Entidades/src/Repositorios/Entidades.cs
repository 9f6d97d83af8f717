/*
 * Maps database tables to plain entity classes through data-annotation attributes: [Table] names
 * each table and schema, [Key] with [Column(Order)] defines single or composite primary keys, and
 * [Required] and [StringLength] add validation rules with Portuguese error messages. No class has
 * methods or shared state, so all behaviour comes from whatever data-access and validation code
 * reads these attributes. Every key column is marked DatabaseGeneratedOption.None, so the caller
 * must fill in key values before inserting. Three classes share the key columns grupo, empresa,
 * cnpjcpfcodigo and vinculo, and cadastro_vinculo_endereco adds sequencia after them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Lives in the ixlanor schema, unlike the last three classes here, which map to public, so
    /// queries and migrations must keep the schema name.
    /// </summary>
    [Table("cadastro_parametro_cliente_ediintegracao", Schema = "ixlanor")]
    public class cadastro_parametro_cliente_ediintegracao
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None the database does not assign id, so each new row needs
        /// a unique value set in code, and a repeated id fails at insert as a key violation.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }

        /// <summary>
        /// Required is applied to a non-nullable long, so an unset property holds 0 and still
        /// passes validation; only a nullable type could be caught as missing.
        /// </summary>
        [Required(ErrorMessage = "O campo idcadastroparametrocliente não foi definido.")]
        public long idcadastroparametrocliente { get; set; }

        [Required(ErrorMessage = "O campo tipointegracaoedi não foi definido.")]
        public int tipointegracaoedi { get; set; }

        /// <summary>
        /// A nullable column: null is allowed and no validation attribute checks it, unlike the
        /// Required int fields around it.
        /// </summary>
        public int? processoediexportacao { get; set; }

        public long? idediexportacao { get; set; }

        [Required(ErrorMessage = "O campo enviarocorenaposemissaocte não foi definido.")]
        public int enviarocorenaposemissaocte { get; set; }

        [Required(ErrorMessage = "O campo enviarocorenaposemissaonfse não foi definido.")]
        public int enviarocorenaposemissaonfse { get; set; }

        [Required(ErrorMessage = "O campo enviarocorenaposemissaomanifesto não foi definido.")]
        public int enviarocorenaposemissaomanifesto { get; set; }

        public int? tipocontatocte { get; set; }

        public int? tipocontatonfse { get; set; }

        public int? tipocontatomanifesto { get; set; }

        public int? processocadastrointegracao { get; set; }

        [Required(ErrorMessage = "O campo executarintegracaoquando não foi definido.")]
        public int executarintegracaoquando { get; set; }

        public long? idcadastrointegracao { get; set; }

        /// <summary>
        /// An unset DateTime holds DateTime.MinValue rather than null, so Required accepts it; code
        /// that creates rows sets dtinc itself.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        /// <summary>
        /// No StringLength is set, so validation puts no limit on length; any limit comes only from
        /// the database column.
        /// </summary>
        public string codigocliente { get; set; }

        [Required(ErrorMessage = "O campo enviarocorenaposemissaocrt não foi definido.")]
        public int enviarocorenaposemissaocrt { get; set; }

        public int? tipocontatocrt { get; set; }

        [Required(ErrorMessage = "O campo intervaloenvio não foi definido.")]
        public int intervaloenvio { get; set; }
    }

    /// <summary>
    /// Uses a single long id as its key, while grupo, empresa and cnpjcpfcodigo below are ordinary
    /// columns; no attribute in this class links them to cadastro_vinculo.
    /// </summary>
    [Table("cadastro_parametro_fornecedor", Schema = "ixlanor")]
    public class cadastro_parametro_fornecedor
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        /// <summary>
        /// A string of 21 characters fails validation with the message shown, and null passes
        /// because the property is not Required.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        public int? vinculocnpjcpfcodigo { get; set; }

        public int? condicaopagamento { get; set; }

        /// <summary>
        /// dtinc is nullable here, whereas cadastro_parametro_cliente_ediintegracao requires it.
        /// </summary>
        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        [Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
        public int ativoinativo { get; set; }

        public DateTime? dtinativo { get; set; }

        [Required(ErrorMessage = "O campo tipovencimento não foi definido.")]
        public int tipovencimento { get; set; }

        public int? editipoimpdoccobacertoredubcontratacao { get; set; }

        public int? padraoregrabuscarparcelasfornecedor { get; set; }

        public int? codigotipotitulo { get; set; }

        /// <summary>
        /// Property names with underscores map to columns of the same name, since no Column
        /// attribute renames them.
        /// </summary>
        public int? condicaopagamentoafretamento_saldo { get; set; }

        public int? condicaopagamentoafretamento_adiantamento { get; set; }

        /// <summary>
        /// These two are long? while the other condicaopagamento fields are int?, so values copied
        /// between them must fit the narrower type.
        /// </summary>
        public long? condicaopagamentoacertoagregado { get; set; }

        public long? condicaopagamentodinacontaapagar { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string codigoexternofolha { get; set; }

        public int? posicaocnab { get; set; }

        public int? formapagamento { get; set; }
    }

    /// <summary>
    /// The primary key spans four columns; one row exists per distinct tuple, for example (1, 2,
    /// "X", 3).
    /// </summary>
    [Table("cadastro_vinculo", Schema = "public")]
    public class cadastro_vinculo
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        /// <summary>
        /// Column Order sets each property's place in the composite key, so any lookup by key
        /// values passes grupo, empresa, cnpjcpfcodigo and vinculo in that order.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        /// <summary>
        /// As part of the key this string needs a value when the row is saved, and StringLength
        /// caps it at 20 characters.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int vinculo { get; set; }

        /// <summary>
        /// ativoinativo is nullable here but Required in cadastro_parametro_fornecedor, so code
        /// that reads both tables must handle null on this side.
        /// </summary>
        public int? ativoinativo { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int? incluidomanualmente { get; set; }

        public string observacao { get; set; }

        /// <summary>
        /// Required on an int never sees null; an unset funcionario is stored as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo funcionario não foi definido.")]
        public int funcionario { get; set; }

        [Required(ErrorMessage = "O campo trabalhaoficina não foi definido.")]
        public int trabalhaoficina { get; set; }

        public int? filialalocado { get; set; }

        public int? unidadealocado { get; set; }

        public DateTime? dtinativo { get; set; }

        public string motivoinativacao { get; set; }

        public string numerocartaoabastecimento { get; set; }

        public int? usuariomark { get; set; }

        public int? indcprb { get; set; }

        public int? centrocusto { get; set; }

        /// <summary>
        /// These three flags and the tipocontato fields below have the same names as in
        /// cadastro_parametro_cliente_ediintegracao, but they are separate columns in a different
        /// table.
        /// </summary>
        [Required(ErrorMessage = "O campo enviarocorenaposemissaocte não foi definido.")]
        public int enviarocorenaposemissaocte { get; set; }

        [Required(ErrorMessage = "O campo enviarocorenaposemissaonfse não foi definido.")]
        public int enviarocorenaposemissaonfse { get; set; }

        [Required(ErrorMessage = "O campo enviarocorenaposemissaomanifesto não foi definido.")]
        public int enviarocorenaposemissaomanifesto { get; set; }

        public int? tipocontatocte { get; set; }

        public int? tipocontatomanifesto { get; set; }

        public int? tipocontatonfse { get; set; }

        public long? ediexportacao { get; set; }

        public int? usuariomarkcotacaoeletronica { get; set; }

        [Required(ErrorMessage = "O campo enviarocorrenciaintegracao não foi definido.")]
        public int enviarocorrenciaintegracao { get; set; }

        public long? idcadastrointegracao { get; set; }

        /// <summary>
        /// An int Required like the others; 0 is what an unset value becomes.
        /// </summary>
        [Required(ErrorMessage = "O campo enviarocorrenciaintegracaoquando não foi definido.")]
        public int enviarocorrenciaintegracaoquando { get; set; }

        [Required(ErrorMessage = "O campo escolaridade não foi definido.")]
        public int escolaridade { get; set; }
    }

    /// <summary>
    /// The key adds sequencia after the four cadastro_vinculo key columns, so one key tuple from
    /// that table can own several address rows, such as sequencia 1 and 2 under (1, 2, "X", 3).
    /// </summary>
    [Table("cadastro_vinculo_endereco", Schema = "public")]
    public class cadastro_vinculo_endereco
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
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int vinculo { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int? ativoinativo { get; set; }

        public int? tipo { get; set; }

        public int? cep { get; set; }

        /// <summary>
        /// pais and uf take at most 3 characters; a longer value fails validation, and null passes.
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

        public int? numero { get; set; }

        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string complemento { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string fone { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string fax { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string celular { get; set; }

        [StringLength(80, ErrorMessage = "O tamanho máximo são 80 caracteres.")]
        public string email { get; set; }

        public int? enderecopadrao { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpftransportadora { get; set; }

        [StringLength(15, ErrorMessage = "O tamanho máximo são 15 caracteres.")]
        public string inscricaoestadual { get; set; }

        public int? segmento { get; set; }

        public int? classificacaoicms { get; set; }

        /// <summary>
        /// No precision or scale attribute is given, so the decimal mapping uses the data
        /// provider's default.
        /// </summary>
        public decimal? latitude { get; set; }

        public decimal? longitude { get; set; }

        public DateTime? dtinativo { get; set; }

        public int? indicadorinscricaoestadual { get; set; }
    }

    /// <summary>
    /// Uses the same four-column key as cadastro_vinculo without sequencia, so each key tuple has
    /// at most one row here.
    /// </summary>
    [Table("cadastro_vinculo_funcionarioparametro", Schema = "public")]
    public class cadastro_vinculo_funcionarioparametro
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
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int vinculo { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int? horastrabalhomes { get; set; }

        public decimal? valorhora { get; set; }

        public decimal? perccomissao { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string codigocracha { get; set; }

        /// <summary>
        /// digital has no StringLength, so validation places no bound on it.
        /// </summary>
        public string digital { get; set; }

        public DateTime? dtadmissao { get; set; }

        public DateTime? dtdemissao { get; set; }

        public int? tipocontrato { get; set; }

        /// <summary>
        /// Same name and 20-character limit as codigoexternofolha in cadastro_parametro_fornecedor;
        /// values moved between the two satisfy the same check.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string codigoexternofolha { get; set; }
    }
}
