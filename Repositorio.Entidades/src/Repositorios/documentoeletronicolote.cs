/*
 * Maps each lot row of public.documentoeletronicolote, keyed by grupo, empresa, uf, tipodocumento
 * and numerolote, all supplied by the caller rather than generated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
   /// <summary>
   /// Tabela : documentoeletronicolote (lote de documentos eletrônicos a transmitir)
   /// </summary>
   [Table("documentoeletronicolote", Schema = "public")]
   public class documentoeletronicolote
   {
      [Key]
      [Column(Order = 0)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int grupo { get; set; } // grupo (PK)

      [Key]
      [Column(Order = 1)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int empresa { get; set; } // empresa (PK)

      /// <summary>
      /// uf is the only string part of the key; StringLength rejects values over 2 characters but
      /// does not require exactly 2.
      /// </summary>
      [Key]
      [Column(Order = 2)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
      public string uf { get; set; } // uf (PK, length: 2)

      [Key]
      [Column(Order = 3)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public int tipodocumento { get; set; } // tipodocumento (PK)

      /// <summary>
      /// numerolote is a long, unlike the int key parts, so lot numbers may go past the int range.
      /// </summary>
      [Key]
      [Column(Order = 4)]
      [DatabaseGenerated(DatabaseGeneratedOption.None)]
      public long numerolote { get; set; } // numerolote (PK)

      [Required(ErrorMessage = "O campo situacao não foi definido.")]
      public int situacao { get; set; } // situacao

      /// <summary>
      /// versaolayout is optional; only its length, at most 10 characters, is validated.
      /// </summary>
      [StringLength(10, ErrorMessage = "O tamanho máximo são 10 caracteres.")]
      public string versaolayout { get; set; } // versaolayout (length: 10)

      /// <summary>
      /// An explicit parameterless constructor with an empty body, so every property starts at its
      /// type default.
      /// </summary>
      public documentoeletronicolote()
      {
      }
   }

}
