/*
 * Maps each row of the public.contapagar table, whose key has eight parts from grupo to parcela,
 * so rows that differ only in parcela are distinct records; the caller supplies every key part,
 * and the attributes below drive both validation and the mapped column sizes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table contapagar in the database.
    ///</summary>
    [Table("contapagar", Schema = "public")]
    public class contapagar
    {

        /// <summary>
        /// Column Order fixes each property's position in the composite key, so reordering these
        /// attributes changes the key layout the mapping expects.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipodocumento { get; set; }

        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadorsequencia { get; set; }

        [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        [Key, Column(Order = 7), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int parcela { get; set; }

        /// <summary>
        /// fornecedor is the only Required field here that fails on null, and it also fails past 20
        /// characters, the same width notafiscalentrada and notafiscalsimples give this column.
        /// </summary>
        [Required(ErrorMessage = "O campo fornecedor não foi definido.")]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string fornecedor { get; set; }

        public Nullable<int> numerodocumento { get; set; }

        /// <summary>
        /// The Required dates and decimal are value types, so they hold DateTime.MinValue or 0 when
        /// unset and still pass validation.
        /// </summary>
        [Required(ErrorMessage = "O campo dtemissao não foi definido.")]
        public DateTime dtemissao { get; set; }

        [Required(ErrorMessage = "O campo dtvencimento não foi definido.")]
        public DateTime dtvencimento { get; set; }

        [Required(ErrorMessage = "O campo valor não foi definido.")]
        public decimal valor { get; set; }

        public Nullable<int> reduzido { get; set; }

        public Nullable<int> formapagamento { get; set; }

        public Nullable<int> condicaopagamento { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
