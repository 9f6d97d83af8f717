/*
 * Maps one row of conhecimento_notafiscal_ocorrencia in the public schema to an entity object,
 * using data-annotation attributes for both the table mapping and pre-save validation. The
 * composite primary key has eleven parts. They are the same seven leading key properties as the
 * other two entities, then filialdigitado, unidadedigitado, sequencia and, declared last among
 * them, sequencianotafiscal at Column(Order) 10. Besides the key there are many nullable columns
 * grouped by shared suffixes such as documentoorigem, manifesto and posicaoveiculo, six Required
 * ints, and a byte array column. The class holds data only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
   /// <summary>
   /// Tabela : conhecimento_notafiscal_ocorrencia
   /// </summary>
   [Table("conhecimento_notafiscal_ocorrencia", Schema = "public")]
   public class conhecimento_notafiscal_ocorrencia
   {
      /// <summary>
      /// All eleven key parts use DatabaseGeneratedOption.None, so the caller must assign each one
      /// before an insert. A lookup by key takes the eleven values in Column(Order) order, 0 to 10.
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
      /// numeronotafiscal sits between key fields in the file but is not a key part, so two rows
      /// that differ only in numeronotafiscal have the same key and collide. Being an int, it
      /// passes Required at 0.
      /// </summary>
      [Required(ErrorMessage = "O campo numeronotafiscal não foi definido.")]
      public int numeronotafiscal { get; set; } // numeronotafiscal

      /// <summary>
      /// filialdigitado and unidadedigitado extend the key after numero. Together with sequencia
      /// and sequencianotafiscal, they let many rows share one seven-part prefix.
      /// </summary>
      [Key]
      [Column(Order = 7)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int filialdigitado { get; set; } // filialdigitado (PK)

      [Key]
      [Column(Order = 8)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int unidadedigitado { get; set; } // unidadedigitado (PK)

      [Key]
      [Column(Order = 9)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int sequencia { get; set; } // sequencia (PK)
      public DateTime? dtinc { get; set; } // dtinc
      public DateTime? dtalt { get; set; } // dtalt
      public int? ocorrencia { get; set; } // ocorrencia
      public string observacao { get; set; } // observacao

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string cnpjcpfcodigo { get; set; } // cnpjcpfcodigo (length: 20)
      public int? vinculo { get; set; } // vinculo
      public int? ocorrenciacliente { get; set; } // ocorrenciacliente
      public int? observacaoocorrenciacliente { get; set; } // observacaoocorrenciacliente
      public string observacaocliente { get; set; } // observacaocliente
      /// <summary>
      /// The dt columns here are all DateTime?, so null marks a date that was not recorded. A C#
      /// comparison such as less-than against a null date returns false.
      /// </summary>
      public DateTime? dtocorrencia { get; set; } // dtocorrencia
      public DateTime? dtquitacao { get; set; } // dtquitacao
      public DateTime? dtenvio { get; set; } // dtenvio
      public int? filialreclamacao { get; set; } // filialreclamacao
      public int? unidadereclamacao { get; set; } // unidadereclamacao

      [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
      public string contato { get; set; } // contato (length: 40)
      public int? complementoocorrenciacliente { get; set; } // complementoocorrenciacliente
      /// <summary>
      /// The documentoorigem group is a set of separate nullable columns. Nothing here requires
      /// them to be filled together, so code reading them must handle a partly null set.
      /// </summary>
      public int? grupodocumentoorigem { get; set; } // grupodocumentoorigem
      public int? empresadocumentoorigem { get; set; } // empresadocumentoorigem
      public int? filialdocumentoorigem { get; set; } // filialdocumentoorigem
      public int? unidadedocumentoorigem { get; set; } // unidadedocumentoorigem

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string cnpjcpfcodigoemissordocumentoorigem { get; set; } // cnpjcpfcodigoemissordocumentoorigem (length: 20)
      public int? diferenciadornumerodocumentoorigem { get; set; } // diferenciadornumerodocumentoorigem
      public int? seriedocumentoorigem { get; set; } // seriedocumentoorigem
      public int? numerosequenciadocumentoorigem { get; set; } // numerosequenciadocumentoorigem
      public int? filialdigitadodocumentoorigem { get; set; } // filialdigitadodocumentoorigem
      public int? unidadedigitadodocumentoorigem { get; set; } // unidadedigitadodocumentoorigem
      public int? sequenciadocumentoorigem { get; set; } // sequenciadocumentoorigem
      public int? tipodocumentoorigem { get; set; } // tipodocumentoorigem
      /// <summary>
      /// These Required ints, along with vinculadomanifesto and tipoinclusao below, start at 0 on a
      /// new object and validate at 0, so an unset value is saved as 0.
      /// </summary>
      [Required(ErrorMessage = "O campo disponivelnovomanifesto não foi definido.")]
      public int disponivelnovomanifesto { get; set; } // disponivelnovomanifesto
      [Required(ErrorMessage = "O campo gerarboautomatico não foi definido.")]
      public int gerarboautomatico { get; set; } // gerarboautomatico
      [Required(ErrorMessage = "O campo bloquearfaturamento não foi definido.")]
      public int bloquearfaturamento { get; set; } // bloquearfaturamento
      public int? filialmanifesto { get; set; } // filialmanifesto
      public int? unidademanifesto { get; set; } // unidademanifesto
      public int? diferenciadornumeromanifesto { get; set; } // diferenciadornumeromanifesto
      public int? seriemanifesto { get; set; } // seriemanifesto
      public int? numeromanifesto { get; set; } // numeromanifesto
      public int? motivo { get; set; } // motivo
      public DateTime? dtagendamento { get; set; } // dtagendamento
      [Required(ErrorMessage = "O campo vinculadomanifesto não foi definido.")]
      public int vinculadomanifesto { get; set; } // vinculadomanifesto
      public DateTime? dttemp { get; set; } // dttemp
      [Required(ErrorMessage = "O campo tipoinclusao não foi definido.")]
      public int tipoinclusao { get; set; } // tipoinclusao

      /// <summary>
      /// tiporetorno, paisposicaoveiculo and ufposicaoveiculo allow at most 3 characters: "ABC"
      /// passes and "ABCD" fails with the message.
      /// </summary>
      [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
      public string tiporetorno { get; set; } // tiporetorno (length: 3)

      [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
      public string paisposicaoveiculo { get; set; } // paisposicaoveiculo (length: 3)

      [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
      public string ufposicaoveiculo { get; set; } // ufposicaoveiculo (length: 3)

      [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
      public string cidadeposicaoveiculo { get; set; } // cidadeposicaoveiculo (length: 65)
      /// <summary>
      /// latitude and longitude are decimal? with no range attribute, so validation accepts any
      /// value, including null.
      /// </summary>
      public decimal? latitudeposicaoveiculo { get; set; } // latitudeposicaoveiculo
      public decimal? longitudeposicaoveiculo { get; set; } // longitudeposicaoveiculo

      /// <summary>
      /// The limit is 150 characters: 150 passes, 151 fails with this message, and null passes.
      /// </summary>
      [StringLength(150, ErrorMessage = "O tamanho máximo são 150 caracteres.")]
      public string complementoposicaoveiculo { get; set; } // complementoposicaoveiculo (length: 150)
      public DateTime? dtemissaodocumentoorigem { get; set; } // dtemissaodocumentoorigem

      [StringLength(40, ErrorMessage = "O tamanho máximo são 40 caracteres.")]
      public string identificacaointercambiodocumentoorigem { get; set; } // identificacaointercambiodocumentoorigem (length: 40)
      public int? diferenciadoretiquetaidentificacaovolume { get; set; } // diferenciadoretiquetaidentificacaovolume
      public int? numeroetiquetaidentificacaovolume { get; set; } // numeroetiquetaidentificacaovolume

      [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
      public string etiquetacliente { get; set; } // etiquetacliente (length: 100)
      public int? usuariodigitacao { get; set; } // usuariodigitacao
      /// <summary>
      /// imagemcomprovante has no size limit and, as a mapped property, is read with the row
      /// whenever the entity is loaded.
      /// </summary>
      public byte[] imagemcomprovante { get; set; } // imagemcomprovante
      public int? geradoviaaplicativo { get; set; } // geradoviaaplicativo
      public int? realizareentrega { get; set; } // realizareentrega
      public int? navio { get; set; } // navio
      public int? setor { get; set; } // setor

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string cnpjcpfcodigorecebedor { get; set; } // cnpjcpfcodigorecebedor (length: 20)

      /// <summary>
      /// This is the final key part, at Column(Order = 10), declared after the non-key columns.
      /// Moving the property in the file does not change the key order; changing Order does.
      /// </summary>
      [Key]
      [Column(Order = 10)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int sequencianotafiscal { get; set; } // sequencianotafiscal (PK)

      [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
      public string nomerecebedor { get; set; } // nomerecebedor (length: 60)

      /// <summary>
      /// The framework uses this parameterless constructor when building instances from rows. Key
      /// ints start at 0, and all nullable and string properties start at null.
      /// </summary>
      public conhecimento_notafiscal_ocorrencia()
      {
      }
   }

}
