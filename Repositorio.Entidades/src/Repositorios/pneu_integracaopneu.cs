/*
 * Maps the public.pneu_integracaopneu table, where each row, keyed by an id the application
 * supplies, links grupo, empresa and numerofogo to a codigoexterno under an idintegpneucfg.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table pneu_integracaopneu in the database.
    ///</summary>
    [Table("pneu_integracaopneu",Schema="public")]
    public class pneu_integracaopneu
    {
        
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id { get; set; }
        
        /// <summary>
        /// All the required members here except codigoexterno are ints, so Required accepts any
        /// value for them, including 0.
        /// </summary>
        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public int idintegpneucfg { get; set; }
        
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        
        /// <summary>
        /// This member matches the type and 15-character cap of numerofogo in pneu.
        /// </summary>
        [Required(ErrorMessage = "O campo numerofogo não foi definido.")]
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string numerofogo { get; set; }
        
        /// <summary>
        /// codigoexterno must be non-blank, but it has no length cap.
        /// </summary>
        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public string codigoexterno { get; set; }
        
        /// <summary>
        /// dtinc is a non-nullable DateTime. If it is left unset it holds DateTime.MinValue and
        /// still passes Required.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        
        public Nullable<DateTime> dtalt { get; set; }
    }
}
