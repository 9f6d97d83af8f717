/*
 * Plain entity classes with no behaviour, each mapped by its Table attribute onto a table in the
 * public or manutencao schema. Mapping and validation come entirely from the attributes, so
 * nothing here runs until an ORM or the DataAnnotations Validator reads them. Key generation
 * differs between classes: most use DatabaseGeneratedOption.None and need the caller to assign id
 * before insert, while a few use Identity and let the database assign it. Classes relate only
 * through plain integer id columns such as idintegpneucfg. No navigation properties or foreign-key
 * attributes are declared, so those links are kept by value and no cascade comes from this code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
#region Tabelas

    /// <summary>
    /// Rows in the public schema. Every numeric value here is optional, so a missing reading is
    /// stored as null rather than zero.
    /// </summary>
    [Table("integracaopneu_afericoes", Schema = "public")]
    public class integracaopneu_afericoes
	{
        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not fill this Int64 key; an insert
        /// with id left at 0 sends 0, and a second such row collides on the key.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int64	id {get; set;}
        /// <summary>
        /// Holds an Int32 that matches the Int32 key type of integracaopneu_configuracao. No
        /// navigation property exists, so the match is only by value.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        /// <summary>
        /// RequiredAttribute on a string rejects null, empty and whitespace-only values by default,
        /// so "" fails validation here.
        /// </summary>
        [Required(ErrorMessage = "O campo identificadorafericao não foi definido.")]
        public System.String identificadorafericao {get; set;}
        /// <summary>
        /// As a non-nullable DateTime this always has a value, so Required is met even by
        /// DateTime.MinValue; the caller must set it.
        /// </summary>
        [Required(ErrorMessage = "O campo dtafericao não foi definido.")]
        public System.DateTime	dtafericao {get; set;}
        public System.String codigoexternopneu {get; set;}
        public System.String numerofogo {get; set;}
        /// <summary>
        /// Nullable Int32, unlike posicao in integracaopneu_tipoveiculopneu, which is required.
        /// </summary>
        public System.Nullable<System.Int32>	posicaopneu {get; set;}
        public System.String descricaoposicao {get; set;}
        public System.String codigoexternoveiculo {get; set;}
        public System.String placa {get; set;}
        public System.String codigoexternousuario {get; set;}
        public System.String nomeusuario {get; set;}
        /// <summary>
        /// Nullable decimals keep "not measured" (null) apart from a real reading of 0.
        /// </summary>
        public System.Nullable<System.Decimal>	pressaopneu {get; set;}
        public System.Nullable<System.Decimal>	calibragem {get; set;}
        /// <summary>
        /// The four sulco columns are independent nullable values. For example, a reading with only
        /// sulco01 and sulco02 set stores null in sulco03 and sulco04.
        /// </summary>
        public System.Nullable<System.Decimal>	sulco01 {get; set;}
        public System.Nullable<System.Decimal>	sulco02 {get; set;}
        public System.Nullable<System.Decimal>	sulco03 {get; set;}
        public System.Nullable<System.Decimal>	sulco04 {get; set;}
        /// <summary>
        /// Required on a DateTime cannot fail, so an unset dtinc is saved as DateTime.MinValue
        /// instead of being rejected.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Per-group and per-company settings row; other pneu tables carry its id in idintegpneucfg.
    /// </summary>
    [Table("integracaopneu_configuracao", Schema = "public")]
    public class integracaopneu_configuracao
	{
        /// <summary>
        /// Int32 key assigned by the application, not the database; it must be unique before
        /// insert.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        /// <summary>
        /// grupo and empresa are non-nullable Int32, so Required never fails for them; 0 passes
        /// validation.
        /// </summary>
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public System.Int32	grupo {get; set;}
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public System.Int32	empresa { get; set; }
        [Required(ErrorMessage = "O campo idintegracaopneu não foi definido.")]
        public System.Int32	idintegracaopneu {get; set;}
        [Required(ErrorMessage = "O campo tiposervidorintegracao não foi definido.")]
        public System.Int32	tiposervidorintegracao {get; set;}
        /// <summary>
        /// usuarioacesso and senhaacesso carry no Required or length attribute, so null, empty and
        /// any length pass validation.
        /// </summary>
        public System.String usuarioacesso {get; set;}
        public System.String senhaacesso {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        /// <summary>
        /// dtalt is nullable, so a row never changed can keep null here while dtinc is always
        /// filled.
        /// </summary>
        public System.Nullable<System.DateTime>	dtalt {get; set;}
        /// <summary>
        /// tokengerado and its validity date are both optional and declared independently, so
        /// nothing here forces one to be set with the other.
        /// </summary>
        public System.String tokengerado {get; set;}
        public System.Nullable<System.DateTime>	dtvalidadetokengerado {get; set;}
        /// <summary>
        /// The integrar... columns are Int32 rather than bool; any integer passes validation, so
        /// the meaning of each value rests with the code that reads them.
        /// </summary>
        [Required(ErrorMessage = "O campo integrarautomaticamentefilial não foi definido.")]
        public System.Int32	integrarautomaticamentefilial {get; set;}
        [Required(ErrorMessage = "O campo integrarautomaticamentepneu não foi definido.")]
        public System.Int32	integrarautomaticamentepneu {get; set;}
        [Required(ErrorMessage = "O campo integrarautomaticamentemarcamodelopneu não foi definido.")]
        public System.Int32 integrarautomaticamentemarcamodelopneu { get; set; }
	}

    /// <summary>
    /// Queue-style rows keyed per placa; the situacao column holds an Int32 whose values are not
    /// constrained here.
    /// </summary>
    [Table("integracaopneu_filasincronizacao", Schema = "public")]
    public class integracaopneu_filasincronizacao
	{
        /// <summary>
        /// Int64 key with no database generation; the caller assigns it.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int64	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        /// <summary>
        /// placa has both Required and StringLength(7). "ABC1234" (7 chars) passes, while an 8-char
        /// value or "" fails. Validator.TryValidateObject checks StringLength only when
        /// validateAllProperties is true.
        /// </summary>
        [Required(ErrorMessage = "O campo placa não foi definido.")]
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public System.String placa {get; set;}
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public System.Int32	situacao {get; set;}
        /// <summary>
        /// Optional free text with no length limit declared.
        /// </summary>
        public System.String mensagemretorno {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Lookup row linking an external code to one configuration through idintegpneucfg.
    /// </summary>
    [Table("integracaopneu_filial", Schema = "public")]
    public class integracaopneu_filial
	{
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        /// <summary>
        /// codigoexterno is required, so null, "" or whitespace fails validation, while descricao
        /// below may be null.
        /// </summary>
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public System.String codigoexterno {get; set;}
        public System.String descricao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Same column layout as integracaopneu_filial: configuration id, required external code,
    /// optional description and creation date.
    /// </summary>
    [Table("integracaopneu_marcapneu", Schema = "public")]
    public class integracaopneu_marcapneu
	{
        /// <summary>
        /// The application supplies this Int32 key.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public System.String codigoexterno {get; set;}
        public System.String descricao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Same layout as integracaopneu_marcapneu, plus codigoexternomarcapneu.
    /// </summary>
    [Table("integracaopneu_modelopneu", Schema = "public")]
    public class integracaopneu_modelopneu
	{
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        /// <summary>
        /// Required external code of this row; it is a string, not a numeric key.
        /// </summary>
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public System.String codigoexterno {get; set;}
        public System.String descricao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        /// <summary>
        /// Optional string that can match a marcapneu codigoexterno by value; no relationship is
        /// declared, so an unmatched code is still accepted.
        /// </summary>
        public System.String codigoexternomarcapneu { get; set; }
    }

    /// <summary>
    /// Lookup table with the same five columns as the other codigoexterno tables.
    /// </summary>
    [Table("integracaopneu_motivodescartarpneu", Schema = "public")]
    public class integracaopneu_motivodescartarpneu
	{
        /// <summary>
        /// Application-assigned Int32 key, as DatabaseGeneratedOption.None states.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public System.String codigoexterno {get; set;}
        public System.String descricao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Same structure as integracaopneu_motivodescartarpneu, stored in a separate table.
    /// </summary>
    [Table("integracaopneu_motivotrocapneu", Schema = "public")]
    public class integracaopneu_motivotrocapneu
	{
        /// <summary>
        /// Key is not generated by the database; inserts need a unique id set beforehand.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public System.String codigoexterno {get; set;}
        public System.String descricao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Log-style row storing sent and returned payloads as unbounded strings.
    /// </summary>
    [Table("integracaopneu_retornows", Schema = "public")]
    public class integracaopneu_retornows
	{
        /// <summary>
        /// Int64 key, still assigned by the application despite the larger range.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int64	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        /// <summary>
        /// operacao is a non-nullable Int32, so Required never rejects it; 0 passes.
        /// </summary>
        [Required(ErrorMessage = "O campo operacao não foi definido.")]
        public System.Int32	operacao {get; set;}
        /// <summary>
        /// enviows, retornows, mensagemretornodetalhada and complemento are all optional and have
        /// no length limit here.
        /// </summary>
        public System.String enviows {get; set;}
        public System.String retornows {get; set;}
        public System.String mensagemretornodetalhada {get; set;}
        public System.String complemento { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Row keyed per configuration and external code, with optional tracao and totalpneu.
    /// </summary>
    [Table("integracaopneu_tipoveiculo", Schema = "public")]
    public class integracaopneu_tipoveiculo
	{
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public System.Int32	idintegpneucfg {get; set;}
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public System.String codigoexterno {get; set;}
        public System.String descricao {get; set;}
        public System.String tracao {get; set;}
        /// <summary>
        /// totalpneu is nullable, so an unknown count is null rather than 0.
        /// </summary>
        public System.Nullable<System.Int32>	totalpneu {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// One row per position; estepe is required while eixo and posicaoeixo are optional.
    /// </summary>
    [Table("integracaopneu_tipoveiculopneu", Schema = "public")]
    public class integracaopneu_tipoveiculopneu
	{
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        /// <summary>
        /// Holds an Int32 id with no navigation property; any link to another table is kept only by
        /// value.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegpneutpveic não foi definido.")]
        public System.Int32	idintegpneutpveic {get; set;}
        [Required(ErrorMessage = "O campo posicao não foi definido.")]
        public System.Int32	posicao {get; set;}
        /// <summary>
        /// This descricao is required, unlike the optional descricao columns of the lookup tables
        /// above.
        /// </summary>
        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        public System.String descricao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        /// <summary>
        /// eixo and posicaoeixo may be null; a row can have a posicao without axle data.
        /// </summary>
        public System.Nullable<System.Int32>	eixo {get; set;}
        public System.Nullable<System.Int32>	posicaoeixo { get; set; }
        /// <summary>
        /// estepe is an Int32, not a bool; Required cannot fail on it, so 0 passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo estepe não foi definido.")]
        public System.Int32 estepe { get; set; }
	}

    /// <summary>
    /// Both URL columns are optional, so a row may hold one, both or neither.
    /// </summary>
    [Table("integracaopneu_urlwebservice", Schema = "public")]
    public class integracaopneu_urlwebservice
	{
        /// <summary>
        /// The Int32 key is supplied by the application.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        /// <summary>
        /// Required Int32, so 0 still passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegracaopneu não foi definido.")]
        public System.Int32	idintegracaopneu {get; set;}
        public System.String urlproducao {get; set;}
        public System.String urlhomologacao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        public System.Nullable<System.DateTime>	dtalt {get; set;}
	}

    /// <summary>
    /// First table in the manutencao schema; the classes from here on live there instead of public.
    /// </summary>
    [Table("integracaoprolog_configuracao", Schema = "manutencao")]
    public class integracaoprolog_configuracao
	{
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public System.Int32	grupo {get; set;}
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public System.Int32	empresa {get; set;}
        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        public System.String descricao {get; set;}
        /// <summary>
        /// token is required, so a null, "" or whitespace-only token fails validation.
        /// </summary>
        [Required(ErrorMessage = "O campo token não foi definido.")]
        public System.String token {get; set;}
        /// <summary>
        /// Int64, matching the type of codultimoprocessoafericao in integracaoprolog_retorno, so
        /// values copy between them without narrowing.
        /// </summary>
        [Required(ErrorMessage = "O campo codultimoprocessoafericao não foi definido.")]
        public System.Int64	codultimoprocessoafericao {get; set;}
        [Required(ErrorMessage = "O campo ativoexecucaoservico não foi definido.")]
        public System.Int32	ativoexecucaoservico {get; set;}
        /// <summary>
        /// intervaloexecucao is a plain Int32 with no range attribute; negative or zero values pass
        /// validation.
        /// </summary>
        [Required(ErrorMessage = "O campo intervaloexecucao não foi definido.")]
        public System.Int32	intervaloexecucao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        public System.Nullable<System.DateTime>	dtalt {get; set;}
	}

    /// <summary>
    /// Table keyed by a database-generated id.
    /// </summary>
    [Table("integracaoprolog_retorno", Schema = "manutencao")]
    public class integracaoprolog_retorno
	{
        /// <summary>
        /// DatabaseGeneratedOption.Identity lets the database assign id on insert, so callers leave
        /// it at 0 and read it back after saving.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public System.Int64	id {get; set;}
        /// <summary>
        /// Int32 id with no declared relationship.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegprologcfg não foi definido.")]
        public System.Int32	idintegprologcfg {get; set;}
        [Required(ErrorMessage = "O campo codultimoprocessoafericao não foi definido.")]
        public System.Int64	codultimoprocessoafericao {get; set;}
        public System.String retornows {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Single required URL column plus dates; no format check is declared, so any non-blank string
    /// passes.
    /// </summary>
    [Table("integracaoprolog_urlwebservice", Schema = "manutencao")]
    public class integracaoprolog_urlwebservice
	{
        /// <summary>
        /// Application-assigned key.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo urlwebservice não foi definido.")]
        public System.String urlwebservice {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        public System.Nullable<System.DateTime>	dtalt {get; set;}
	}

    /// <summary>
    /// Order-style row keyed by an Identity column; nearly every descriptive field is nullable.
    /// </summary>
    [Table("integracaocyvelor", Schema = "manutencao")]
    public class integracaocyvelor
	{
        /// <summary>
        /// Identity key: the database generates it on insert.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public System.Int64	id {get; set;}
        /// <summary>
        /// num_pedido is a required Int64; since it is not nullable, 0 passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo num_pedido não foi definido.")]
        public System.Int64	num_pedido {get; set;}
        /// <summary>
        /// remetente and destinatario are limited to 20 characters but not required, so null passes
        /// while a 21-char string fails.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public System.String remetente {get; set;}
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public System.String destinatario {get; set;}
        public System.Nullable<System.DateTime>	dtentrega {get; set;}
        /// <summary>
        /// The grupo through numero columns are nullable Int32 here, while
        /// integracaoxmlemitidoterceiro_documento declares grupo, empresa, filial and unidade as
        /// required.
        /// </summary>
        public System.Nullable<System.Int32>	grupo {get; set;}
        public System.Nullable<System.Int32>	empresa {get; set;}
        public System.Nullable<System.Int32>	filial {get; set;}
        public System.Nullable<System.Int32>	unidade {get; set;}
        public System.Nullable<System.Int32>	diferenciadornumero {get; set;}
        public System.Nullable<System.Int32>	serie {get; set;}
        public System.Nullable<System.Int32>	numero {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        public System.Nullable<System.DateTime>	dtalt {get; set;}
	}

    /// <summary>
    /// Identity-keyed row recording situacao and returned text per processed item.
    /// </summary>
    [Table("integracaocyvelor_retorno", Schema = "manutencao")]
    public class integracaocyvelor_retorno
	{
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public System.Int64	id {get; set;}
        /// <summary>
        /// Required Int64 id with no navigation property.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegsilv não foi definido.")]
        public System.Int64	idintegsilv {get; set;}
        [Required(ErrorMessage = "O campo fl_proc_id não foi definido.")]
        public System.Int64	fl_proc_id {get; set;}
        /// <summary>
        /// acao allows at most one character; "I" passes, "IN" fails StringLength, and "" fails
        /// Required.
        /// </summary>
        [Required(ErrorMessage = "O campo acao não foi definido.")]
        [StringLength(1, ErrorMessage = "O tamanho máximo são 1 caracteres.")]
        public System.String acao {get; set;}
        /// <summary>
        /// situacao is a non-nullable Int32, so Required never fails and 0 is accepted.
        /// </summary>
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public System.Int32	situacao {get; set;}
        public System.String retornows {get; set;}
        public System.String mensagemimportacao {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
	}

    /// <summary>
    /// Identity-keyed table holding request and response XML as unbounded strings.
    /// </summary>
    [Table("integracaovblog_retorno", Schema = "manutencao")]
    public class integracaovblog_retorno
	{
        /// <summary>
        /// Database-generated Int64 key.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public System.Int64	id {get; set;}
        public System.String xmlenvio {get; set;}
        public System.String xmlretorno {get; set;}
        /// <summary>
        /// nsuconsulta is a string, so leading zeros in a value are kept as given.
        /// </summary>
        public System.String nsuconsulta {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        /// <summary>
        /// Required Int32 listed after dtinc; the property order has no effect on mapping here.
        /// </summary>
        [Required(ErrorMessage = "O campo tipoconsulta não foi definido.")]
        public System.Int32	tipoconsulta {get; set;}
	}

    /// <summary>
    /// Unlike integracaocyvelor, grupo, empresa, filial and unidade are required non-nullable Int32
    /// here.
    /// </summary>
    [Table("integracaoxmlemitidoterceiro_documento", Schema = "manutencao")]
    public class integracaoxmlemitidoterceiro_documento
	{
        /// <summary>
        /// Application-supplied Int32 key.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public System.Int32	grupo {get; set;}
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public System.Int32	empresa {get; set;}
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public System.Int32	filial {get; set;}
        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public System.Int32	unidade {get; set;}
        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public System.Int32	tipodocumento {get; set;}
        /// <summary>
        /// remetente is optional but capped at 20 characters when validation covers all properties.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public System.String remetente {get; set;}
        /// <summary>
        /// serie is nullable, so a row without series stores null.
        /// </summary>
        public System.Nullable<System.Int32>	serie {get; set;}
        [Required(ErrorMessage = "O campo usuarioemissor não foi definido.")]
        public System.Int32	usuarioemissor {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        public System.Nullable<System.DateTime>	dtalt {get; set;}
	}

    /// <summary>
    /// Settings row; most flags are required Int32, while the three importaxml... flags at the end
    /// are nullable.
    /// </summary>
    [Table("integracaoxmlemitidoterceiro_xml", Schema = "manutencao")]
    public class integracaoxmlemitidoterceiro_xml
	{
        /// <summary>
        /// Key assigned by the application.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public System.Int32	id {get; set;}
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public System.Int32	grupo {get; set;}
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public System.Int32	empresa {get; set;}
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public System.Int32	filial {get; set;}
        [Required(ErrorMessage = "O campo tipointegracao não foi definido.")]
        public System.Int32	tipointegracao {get; set;}
        /// <summary>
        /// senha has no Required or length attribute.
        /// </summary>
        public System.String senha {get; set;}
        [Required(ErrorMessage = "O campo ambienteemissao não foi definido.")]
        public System.Int32	ambienteemissao {get; set;}
        [Required(ErrorMessage = "O campo somentedocumentonaoconsultadohbsis não foi definido.")]
        public System.Int32	somentedocumentonaoconsultadohbsis {get; set;}
        /// <summary>
        /// consultardataespecifica is a required Int32, but dtdataespecifica is nullable; no
        /// attribute ties them together, so a row may set the flag and leave the date null.
        /// </summary>
        [Required(ErrorMessage = "O campo consultardataespecifica não foi definido.")]
        public System.Int32	consultardataespecifica {get; set;}
        public System.Nullable<System.DateTime>	dtdataespecifica {get; set;}
        [Required(ErrorMessage = "O campo importarxml não foi definido.")]
        public System.Int32	importarxml {get; set;}
        /// <summary>
        /// Both URLs are optional strings with no format validation.
        /// </summary>
        public System.String urlwebserviceproducao {get; set;}
        public System.String urlwebservicehomologacao {get; set;}
        public System.String idsessao {get; set;}
        /// <summary>
        /// versao is a non-nullable Int32; 0 passes Required.
        /// </summary>
        [Required(ErrorMessage = "O campo versao não foi definido.")]
        public System.Int32	versao {get; set;}
        [Required(ErrorMessage = "O campo ativo não foi definido.")]
        public System.Int32	ativo {get; set;}
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime	dtinc {get; set;}
        public System.Nullable<System.DateTime>	dtalt {get; set;}
        /// <summary>
        /// Nullable Int32 flags, unlike the required importarxml above, so null is a distinct
        /// stored state from 0.
        /// </summary>
        public System.Nullable<System.Int32>	importaxmlcte {get; set;}
        public System.Nullable<System.Int32>	importaxmlnfe {get; set;}
        public System.Nullable<System.Int32>	importaxmlmdfe {get; set;}
    }

#endregion

}
