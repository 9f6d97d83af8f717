/*
 * Maps one row of the conhecimento_documentoanterior table in the public schema to an entity
 * object, using data-annotation attributes that both configure the mapping and drive validation.
 * Eight int properties form a composite primary key, ordered by Column(Order) 0 to 7. The
 * remaining properties are plain columns; some are limited by StringLength and one is marked
 * Required. No behavior lives here: the framework creates instances, fills the properties from
 * columns and validates them before saving.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
   /// <summary>
   /// Tabela : conhecimento_documentoanterior
   /// </summary>
   [Table("conhecimento_documentoanterior", Schema = "public")]
   public class conhecimento_documentoanterior
   {
      /// <summary>
      /// Every key part has DatabaseGeneratedOption.None, so the database never produces these
      /// values and the caller must set all eight before an insert. A key part left unset stays 0
      /// and is sent as 0.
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

      [Key]
      [Column(Order = 7)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int sequencia { get; set; } // sequencia (PK)

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string cnpjcpfcodigoemissor { get; set; } // cnpjcpfcodigoemissor (length: 20)
      public int? vinculoemissor { get; set; } // vinculoemissor
      /// <summary>
      /// Required only rejects null, and an int can't be null, so an unset tipoemissao passes
      /// validation as 0.
      /// </summary>
      [Required(ErrorMessage = "O campo tipoemissao não foi definido.")]
      public int tipoemissao { get; set; } // tipoemissao

      [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
      public string modelo { get; set; } // modelo (length: 2)

      [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
      public string seriedocumento { get; set; } // seriedocumento (length: 3)

      [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
      public string subseriedocumento { get; set; } // subseriedocumento (length: 2)

      [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
      public string numerodocumento { get; set; } // numerodocumento (length: 20)
      public DateTime? dtemissao { get; set; } // dtemissao

      /// <summary>
      /// StringLength counts characters: a 44-character value passes, and a 45-character one fails
      /// with the message above. Null and shorter values pass.
      /// </summary>
      [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
      public string chaveacesso { get; set; } // chaveacesso (length: 44)
      public DateTime? dtinc { get; set; } // dtinc
      public DateTime? dtalt { get; set; } // dtalt

      public conhecimento_documentoanterior()
      {
      }
   }

}
