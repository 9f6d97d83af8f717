/*
 * Maps manifestacaodestinatario_parametro in schema ixlanor: settings per group, company and
 * branch, held as int flags for automatic steps. It also has optional user and unit fields and
 * inclusion and alteration dates.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("manifestacaodestinatario_parametro", Schema="ixlanor")]
    public class manifestacaodestinatario_parametro
    { 
        /// <summary>
        /// The long key is assigned by the caller. grupo, empresa and filial are ordinary columns,
        /// so these annotations do not stop two rows from sharing the same branch.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
    
        [Required(ErrorMessage="O campo grupo não foi definido.")]
        public int grupo { get; set; }
    
        [Required(ErrorMessage="O campo empresa não foi definido.")]
        public int empresa { get; set; }
    
        [Required(ErrorMessage="O campo filial não foi definido.")]
        public int filial { get; set; }
    
        [Required(ErrorMessage="O campo cienciaoperacaoautomatico não foi definido.")]
        public int cienciaoperacaoautomatico { get; set; }
    
        [Required(ErrorMessage="O campo confirmaroperacaoautomatico não foi definido.")]
        public int confirmaroperacaoautomatico { get; set; }
    
        [Required(ErrorMessage="O campo notafiscalentradaautomatico não foi definido.")]
        public int notafiscalentradaautomatico { get; set; }
    
        public Nullable<int> notafiscalentradaautomaticousuarioemissor { get; set; }
    
        public Nullable<int> unidadeimportacaonotafiscalentrada { get; set; }
    
        /// <summary>
        /// Required can't fail on a non-nullable DateTime, so a dtinc that was never set is stored
        /// as DateTime.MinValue. dtalt stays null until it is set.
        /// </summary>
        [Required(ErrorMessage="O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
    
        public Nullable<System.DateTime> dtalt { get; set; }

    }
}
