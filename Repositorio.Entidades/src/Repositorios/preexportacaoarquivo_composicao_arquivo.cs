/*
 * Maps the preexportacaoarquivo_composicao_arquivo table in the arquivo schema, where each row,
 * keyed by a long id the application supplies, holds a named file's bytes under a
 * preexportacaoarquivo_composicao row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table preexportacaoarquivo_composicao_arquivo in the database.
    ///</summary>
    [Table("preexportacaoarquivo_composicao_arquivo",Schema="arquivo")]
    public class preexportacaoarquivo_composicao_arquivo
    {
        
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        
        /// <summary>
        /// idpreexportacaoarquivocomp has the same long type as preexportacaoarquivo_composicao.id.
        /// An unset value is 0 and still passes Required.
        /// </summary>
        [Required(ErrorMessage = "O campo idpreexportacaoarquivocomp não foi definido.")]
        public long idpreexportacaoarquivocomp { get; set; }
        
        [Required(ErrorMessage = "O campo nomearquivo não foi definido.")]
        [StringLength(254, ErrorMessage="O tamanho máximo são 254 caracteres.")]
        public string nomearquivo { get; set; }
        
        /// <summary>
        /// conteudoarquivo is optional, so a row may carry a name and size with no bytes.
        /// </summary>
        public byte[] conteudoarquivo { get; set; }
        
        [Required(ErrorMessage = "O campo extensao não foi definido.")]
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string extensao { get; set; }
        
        /// <summary>
        /// tamanho is an int set by the caller. Nothing here checks it against the length of
        /// conteudoarquivo.
        /// </summary>
        [Required(ErrorMessage = "O campo tamanho não foi definido.")]
        public int tamanho { get; set; }
        
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
