/*
 * Maps public.estado_parametrodocumentoeletronico, whose four-part key of pais, sigla,
 * tipodocumento and servicodocumentoeletronico lets one pais/sigla pair hold a separate row for
 * each combination of the two integers. Each row carries URL strings, an optional wait time, a
 * required layout version and three required integer fields.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("estado_parametrodocumentoeletronico", Schema = "public")]
    public class estado_parametrodocumentoeletronico
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string pais { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string sigla { get; set; }
        /// <summary>
        /// Key parts 2 and 3 are ints with no generation, so an unset value is stored as 0 and
        /// still counts as a distinct key value.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipodocumento { get; set; }
        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int servicodocumentoeletronico { get; set; }
        public string urlwebservicedocumentoeletronicoproducao { get; set; }
        public string urlwebservicedocumentoeletronicohomologacao { get; set; }
        public Nullable<int> tempoesperawebservice { get; set; }
        public string urlwebservicedocumentoeletronico { get; set; }
        /// <summary>
        /// Required and capped at 7 characters, so null, an empty string or a longer value fails
        /// validation before saving.
        /// </summary>
        [Required(ErrorMessage = "O campo versaolayout não foi definido.")]
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string versaolayout { get; set; }
        [Required(ErrorMessage = "O campo inutilizacao não foi definido.")]
        public int inutilizacao { get; set; }
        [Required(ErrorMessage = "O campo cartacorrecao não foi definido.")]
        public int cartacorrecao { get; set; }
        [Required(ErrorMessage = "O campo cancelamento não foi definido.")]
        public int cancelamento { get; set; }
    }
}
