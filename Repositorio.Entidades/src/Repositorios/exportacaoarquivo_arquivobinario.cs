/*
 * Maps arquivo.exportacaoarquivo_arquivobinario, one file record linked by its idexportacaoarquivo
 * value to an export row. Each row holds a file name, an extension, an optional size, optional
 * byte content and an optional idarquivobinario, plus required integer situation, storage and
 * file-type fields.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaoarquivo_arquivobinario", Schema = "arquivo")]
    public class exportacaoarquivo_arquivobinario
    {
        /// <summary>
        /// Identity column: leave it at 0 when adding; the database assigns the value and the
        /// framework writes it back to the entity after saving.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        [Required(ErrorMessage = "O campo idexportacaoarquivo não foi definido.")]
        public long idexportacaoarquivo { get; set; }
        public Nullable<long> idarquivobinario { get; set; }
        [Required(ErrorMessage = "O campo tipoarmazenamento não foi definido.")]
        public int tipoarmazenamento { get; set; }
        [Required(ErrorMessage = "O campo tipoarquivo não foi definido.")]
        public int tipoarquivo { get; set; }
        [StringLength(254, ErrorMessage = "O tamanho máximo são 254 caracteres.")]
        public string nomearquivo { get; set; }
        /// <summary>
        /// No size limit is declared, so the whole byte array is loaded whenever the entity is
        /// queried.
        /// </summary>
        public byte[] conteudoarquivo { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string extensao { get; set; }
        public Nullable<int> tamanho { get; set; }
        public Nullable<System.DateTime> dtenvio { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
    }
}
