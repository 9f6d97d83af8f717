/*
 * Maps one row of conhecimento_notafiscal in the public schema to an entity object whose
 * attributes configure the mapping and the validation run before saving. Its composite primary key
 * has eight parts. The first seven share their names and Column(Order) 0 to 6 with the other two
 * entities here, and the eighth, sequencianotafiscal, is declared near the end but takes position
 * 7. Most other columns are nullable value types or strings, so an absent value reads back as
 * null; five non-nullable ints and one string carry Required. The class holds data only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
   /// <summary>
   /// Tabela : conhecimento_notafiscal
   /// </summary>
   [Table("conhecimento_notafiscal", Schema = "public")]
   public class conhecimento_notafiscal
   {
      /// <summary>
      /// Key values are never generated by the database, so callers supply all eight. Lookups by
      /// key take them in Column(Order) sequence, not declaration order: grupo, empresa, filial,
      /// unidade, diferenciadornumero, serie, numero, sequencianotafiscal.
      /// </summary>
      [Key]
      [Column(Order = 0)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int grupo { get; set; } // grupo (PK)

      [Key]
      [Column(Order = 1)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int empresa { get; set; } // empresa (PK)

      [Key]
      [Column(Order = 2)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int filial { get; set; } // filial (PK)

      [Key]
      [Column(Order = 3)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int unidade { get; set; } // unidade (PK)

      [Key]
      [Column(Order = 4)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int diferenciadornumero { get; set; } // diferenciadornumero (PK)

      [Key]
      [Column(Order = 5)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int serie { get; set; } // serie (PK)

      [Key]
      [Column(Order = 6)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int numero { get; set; } // numero (PK)

      /// <summary>
      /// numeronotafiscal is not part of the key, so the mapping does not make it unique. Required
      /// can't fail on an int, so an unset value is saved as 0.
      /// </summary>
      [Required(ErrorMessage = "O campo numeronotafiscal não foi definido.")]
      public int numeronotafiscal { get; set; } // numeronotafiscal

      [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
      public string serienotafiscal { get; set; } // serienotafiscal (length: 3)

      [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
      public string subserienotafiscal { get; set; } // subserienotafiscal (length: 2)

      [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
      public string modelo { get; set; } // modelo (length: 2)
      /// <summary>
      /// dtinc and dtalt are nullable and nothing in the class sets them, so whoever saves the
      /// entity decides their values.
      /// </summary>
      public DateTime? dtinc { get; set; } // dtinc
      public DateTime? dtalt { get; set; } // dtalt
      public DateTime? dtemissao { get; set; } // dtemissao
      public DateTime? dtchegada { get; set; } // dtchegada
      public DateTime? dtentrega { get; set; } // dtentrega
      public DateTime? dtbaixa { get; set; } // dtbaixa
      /// <summary>
      /// Weights and values are decimal?, so null stays distinct from 0. C# arithmetic on them
      /// yields null if either side is null: peso 10 plus a null pesobruto gives null, not 10.
      /// </summary>
      public decimal? quantidade { get; set; } // quantidade
      public decimal? peso { get; set; } // peso
      public decimal? pesocubado { get; set; } // pesocubado
      public decimal? pesobruto { get; set; } // pesobruto
      public decimal? pesoimpureza { get; set; } // pesoimpureza
      public decimal? valormercadoria { get; set; } // valormercadoria

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string numeropedido { get; set; } // numeropedido (length: 20)
      public int? tiporeembolso { get; set; } // tiporeembolso
      public int? filialentrega { get; set; } // filialentrega
      public int? unidadeentrega { get; set; } // unidadeentrega

      [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
      public string naturezamercadoria { get; set; } // naturezamercadoria (length: 40)

      [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
      public string especiemercadoria { get; set; } // especiemercadoria (length: 40)

      [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
      public string recebedorentrega { get; set; } // recebedorentrega (length: 60)
      public decimal? m3 { get; set; } // m3
      public int? dataentregaviacomprovante { get; set; } // dataentregaviacomprovante
      public DateTime? dtcomprovante { get; set; } // dtcomprovante
      public DateTime? dtcomprovantearquivo { get; set; } // dtcomprovantearquivo
      public decimal? quantidadecalculofrete { get; set; } // quantidadecalculofrete
      /// <summary>
      /// These int? columns hold plain numbers, and the class declares no navigation properties, so
      /// any related row has to be looked up by query.
      /// </summary>
      public int? usuariomarkliberarimpressaodocumentodigitacaonotafiscal { get; set; } // usuariomarkliberarimpressaodocumentodigitacaonotafiscal
      public int? filialusuariodigitador { get; set; } // filialusuariodigitador
      public int? unidadeusuariodigitador { get; set; } // unidadeusuariodigitador
      public int? usuariodigitador { get; set; } // usuariodigitador
      public decimal? pesoliquido { get; set; } // pesoliquido
      public decimal? valormercadoriacalculofrete { get; set; } // valormercadoriacalculofrete
      /// <summary>
      /// Like emissaoeletronica and quantidadeetiquetasidentificacaovolume below, this Required int
      /// starts at 0 in a new object and passes validation at 0. Callers must set it themselves
      /// when 0 is not the intended value.
      /// </summary>
      [Required(ErrorMessage = "O campo numeronotafiscaltemporario não foi definido.")]
      public int numeronotafiscaltemporario { get; set; } // numeronotafiscaltemporario
      public decimal? valorbasecalculoicms { get; set; } // valorbasecalculoicms
      public decimal? valoricms { get; set; } // valoricms
      public decimal? valorbasecalculoicmssubstituicaotributaria { get; set; } // valorbasecalculoicmssubstituicaotributaria
      public decimal? valoricmssubstituicaotributaria { get; set; } // valoricmssubstituicaotributaria
      public decimal? valorproduto { get; set; } // valorproduto
      [Required(ErrorMessage = "O campo emissaoeletronica não foi definido.")]
      public int emissaoeletronica { get; set; } // emissaoeletronica

      /// <summary>
      /// StringLength sets only a maximum here: a 44-character value passes and 45 fails, while
      /// shorter values, an empty string and null all pass.
      /// </summary>
      [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
      public string chaveacessonfe { get; set; } // chaveacessonfe (length: 44)

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string cnpjcpfcodigoemissor { get; set; } // cnpjcpfcodigoemissor (length: 20)
      /// <summary>
      /// Strings without StringLength, like this one and several below, get no length check from
      /// validation; any limit comes only from the database column.
      /// </summary>
      public string observacaoetiquetaidentificacaovolume { get; set; } // observacaoetiquetaidentificacaovolume
      public int? quantidadeetiquetas { get; set; } // quantidadeetiquetas
      public int? naturezaoperacao { get; set; } // naturezaoperacao
      public string descricaooutros { get; set; } // descricaooutros
      public string bpallet { get; set; } // bpallet
      public string quintavia { get; set; } // quintavia
      public string comprovante { get; set; } // comprovante
      public decimal? valormercadoriaefeitoseguro { get; set; } // valormercadoriaefeitoseguro
      public int? pinsuframa { get; set; } // pinsuframa

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string documentorecebedorentrega { get; set; } // documentorecebedorentrega (length: 20)

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string numerodtadi { get; set; } // numerodtadi (length: 20)

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string cnpjcpfcodigodestinatariocliente { get; set; } // cnpjcpfcodigodestinatariocliente (length: 20)
      public int? vinculocnpjcpfcodigodestinatariocliente { get; set; } // vinculocnpjcpfcodigodestinatariocliente

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string numerodocumento { get; set; } // numerodocumento (length: 20)
      [Required(ErrorMessage = "O campo quantidadeetiquetasidentificacaovolume não foi definido.")]
      public int quantidadeetiquetasidentificacaovolume { get; set; } // quantidadeetiquetasidentificacaovolume

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string numeroromaneio { get; set; } // numeroromaneio (length: 20)
      public string orderreleaseid { get; set; } // orderreleaseid
      public string buyshipment { get; set; } // buyshipment
      public decimal? pesobalanca { get; set; } // pesobalanca

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string numeropedidodestinatario { get; set; } // numeropedidodestinatario (length: 20)

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string numeroinstrucaoembarque { get; set; } // numeroinstrucaoembarque (length: 20)
      public int? usuariobaixacanhoto { get; set; } // usuariobaixacanhoto
      public int? filialbaixacanhoto { get; set; } // filialbaixacanhoto
      public int? unidadebaixacanhoto { get; set; } // unidadebaixacanhoto
      public int? usuarioautorizacaoalteracaoquantidadeetiquetas { get; set; } // usuarioautorizacaoalteracaoquantidadeetiquetas
      public DateTime? dtalteracaoquantidadeetiquetas { get; set; } // dtalteracaoquantidadeetiquetas
      public int? utilizadonotafiscalclientexml { get; set; } // utilizadonotafiscalclientexml
      /// <summary>
      /// On a string, Required rejects null, an empty string and, by default, whitespace-only text,
      /// so tipoconsumidor must hold visible text before saving.
      /// </summary>
      [Required(ErrorMessage = "O campo tipoconsumidor não foi definido.")]
      public string tipoconsumidor { get; set; } // tipoconsumidor
      public int? usuariomarkmostrar { get; set; } // usuariomarkmostrar
      public int? usuariomarkalterar { get; set; } // usuariomarkalterar
      public string marcaproduto { get; set; } // marcaproduto
      public int? canaldistribuicao { get; set; } // canaldistribuicao
      public DateTime? dtcomprovantedigital { get; set; } // dtcomprovantedigital
      public int? usuariobaixacomprovantedigital { get; set; } // usuariobaixacomprovantedigital

      /// <summary>
      /// This is the last key part, at Column(Order = 7) despite its position in the file. It alone
      /// separates rows that share the seven leading key values, and like the others it is never
      /// database-generated.
      /// </summary>
      [Key]
      [Column(Order = 7)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int sequencianotafiscal { get; set; } // sequencianotafiscal (PK)
      /// <summary>
      /// Another Required int that passes validation at its default value of 0.
      /// </summary>
      [Required(ErrorMessage = "O campo tipoinclusao não foi definido.")]
      public int tipoinclusao { get; set; } // tipoinclusao
      public int? emissornotafiscal { get; set; } // emissornotafiscal
      public string tipoemissaonotafiscal { get; set; } // tipoemissaonotafiscal
      public decimal? valormercadoriasegurocomplementar { get; set; } // valormercadoriasegurocomplementar
      public int? pesocalculocubagem { get; set; } // pesocalculocubagem
      public decimal? pesomaterialcontrole { get; set; } // pesomaterialcontrole

      /// <summary>
      /// The framework creates instances through this parameterless constructor when reading rows.
      /// Every property starts at its type default: 0 for int and null for the rest.
      /// </summary>
      public conhecimento_notafiscal()
      {
      }
   }

}
