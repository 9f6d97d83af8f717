/*
 * Maps one row of the table jornada_fila_correcao in schema ixlanor to a property bag with no
 * behaviour. The data-annotation attributes are its only rules, and they are read by validation
 * and by the mapping layer.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("jornada_fila_correcao", Schema="ixlanor")]
    public class jornada_fila_correcao
    {
    
        /// <summary>
        /// The database does not generate this key, so the caller must assign a unique id before
        /// inserting. An id left unset stays 0.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id { get; set; }
    
        [Required(ErrorMessage="O campo grupo não foi definido.")]
        public int grupo { get; set; }
    
        [Required(ErrorMessage="O campo empresa não foi definido.")]
        public int empresa { get; set; }
    
        [Required(ErrorMessage="O campo situacao não foi definido.")]
        public int situacao { get; set; }
    
        [Required(ErrorMessage="O campo tipoexecucao não foi definido.")]
        public int tipoexecucao { get; set; }
    
        /// <summary>
        /// Required only rejects null, so it always passes on a non-nullable DateTime. A date left
        /// unset stays DateTime.MinValue.
        /// </summary>
        [Required(ErrorMessage="O campo dtiniciocorrecao não foi definido.")]
        public System.DateTime dtiniciocorrecao { get; set; }
    
        [Required(ErrorMessage="O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
    
        public Nullable<System.DateTime> dtalt { get; set; }
    
        [Required(ErrorMessage="O campo usuariosolicitante não foi definido.")]
        public int usuariosolicitante { get; set; }
    
        public string observacao { get; set; }

		
    }
}
