/*
 * Maps public.manifesto rows, keyed by grupo, empresa, filial, unidade, diferenciadornumero and
 * numero, with a required dtemissao and optional veiculo and motorista.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table manifesto in the database.
    ///</summary>
    [Table("manifesto", Schema = "public")]
    public class manifesto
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
        /// diferenciadornumero comes before numero in the key, so the same numero can repeat under
        /// different diferenciadornumero values within one unidade.
        /// </summary>
        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadornumero { get; set; }

        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int numero { get; set; }

        [Required(ErrorMessage = "O campo dtemissao não foi definido.")]
        public DateTime dtemissao { get; set; }

        /// <summary>
        /// veiculo (7 characters) and motorista (20) use the same lengths as the notafiscalsimples
        /// columns of those names, so values copied between them pass validation.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string motorista { get; set; }
    }
}
