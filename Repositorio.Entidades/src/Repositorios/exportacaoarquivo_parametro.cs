/*
 * Maps arquivo.exportacaoarquivo_parametro, a name/value pair with an integer tipo, attached by
 * value to one export row. The id is caller-assigned, and nome and valor must be non-empty strings
 * to pass validation.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaoarquivo_parametro", Schema = "arquivo")]
    public class exportacaoarquivo_parametro
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo tipo não foi definido.")]
        public int tipo { get; set; }
        [Required(ErrorMessage = "O campo nome não foi definido.")]
        public string nome { get; set; }
        [Required(ErrorMessage = "O campo valor não foi definido.")]
        public string valor { get; set; }
        /// <summary>
        /// Nothing here makes nome unique per idexportacaoarquivo, so the same name can appear
        /// twice for one row.
        /// </summary>
        [Required(ErrorMessage = "O campo idexportacaoarquivo não foi definido.")]
        public long idexportacaoarquivo { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
    }
}
