/*
 * Maps public.notafiscalentrada rows, keyed from grupo to sequencia, with fornecedor, numero and
 * dtemissao as the required data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table notafiscalentrada in the database.
    ///</summary>
    [Table("notafiscalentrada", Schema = "public")]
    public class notafiscalentrada
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        /// <summary>
        /// diferenciadorsequencia comes before sequencia in the key, so a sequencia can appear once
        /// for each diferenciadorsequencia within each unidade.
        /// </summary>
        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadorsequencia { get; set; }

        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        /// <summary>
        /// fornecedor is the only Required check that can fail on an unset object, because numero
        /// and dtemissao are value types holding 0 and DateTime.MinValue by default.
        /// </summary>
        [Required(ErrorMessage = "O campo fornecedor não foi definido.")]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string fornecedor { get; set; }

        /// <summary>
        /// numero is a non-nullable int here, while notafiscalsimples.numero is nullable, so
        /// copying from that class needs a value to be present.
        /// </summary>
        [Required(ErrorMessage = "O campo numero não foi definido.")]
        public int numero { get; set; }

        [Required(ErrorMessage = "O campo dtemissao não foi definido.")]
        public DateTime dtemissao { get; set; }
    }
}
