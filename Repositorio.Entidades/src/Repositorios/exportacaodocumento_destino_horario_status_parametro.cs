/*
 * Maps public.exportacaodocumento_destino_horario_status_parametro, a database-numbered name/value
 * pair attached by the idexportdocdesthorstat value; nome and valor must be non-empty to pass
 * validation.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaodocumento_destino_horario_status_parametro", Schema = "public")]
    public class exportacaodocumento_destino_horario_status_parametro
    {
        /// <summary>
        /// Identity column: the database assigns it on insert.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo nome não foi definido.")]
        public string nome { get; set; }
        [Required(ErrorMessage = "O campo valor não foi definido.")]
        public string valor { get; set; }
        [Required(ErrorMessage = "O campo idexportdocdesthorstat não foi definido.")]
        public long idexportdocdesthorstat { get; set; }
    }
}
