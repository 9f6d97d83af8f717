/*
 * Maps arquivo.exportacaoarquivo_log, a database-numbered message line linked by value to an
 * export row; no attributes constrain idexportacaoarquivo, dtinc or mensagem.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaoarquivo_log", Schema = "arquivo")]
    public class exportacaoarquivo_log
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }
        public long idexportacaoarquivo { get; set; }
        public System.DateTime dtinc { get; set; }
        public string mensagem { get; set; }
    }
}
