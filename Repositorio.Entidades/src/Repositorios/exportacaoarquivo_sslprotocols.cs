/*
 * Maps arquivo.exportacaoarquivo_sslprotocols, a caller-keyed link row pairing an export row id
 * with an idsslprotocols value, so one export row can have several such rows.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaoarquivo_sslprotocols", Schema = "arquivo")]
    public class exportacaoarquivo_sslprotocols
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idexportacaoarquivo não foi definido.")]
        public long idexportacaoarquivo { get; set; }
        /// <summary>
        /// Both ids are plain longs; no navigation properties are declared.
        /// </summary>
        [Required(ErrorMessage = "O campo idsslprotocols não foi definido.")]
        public long idsslprotocols { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
    }
}
