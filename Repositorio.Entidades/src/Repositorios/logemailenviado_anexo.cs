/*
 * Maps logemailenviado_anexo in schema public, with one stored file per row and its bytes in
 * conteudoarquivo.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("logemailenviado_anexo", Schema="public")]
    public class logemailenviado_anexo
    {
    
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
    
        /// <summary>
        /// This is the second part of the composite key after sequencia, so a file name can repeat
        /// only under different sequencia values. Validation caps it at 255 characters.
        /// </summary>
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(255, ErrorMessage="O tamanho máximo são 255 caracteres.")]
        public string nomearquivo { get; set; }
    
        public byte[] conteudoarquivo { get; set; }

		
    }
}
