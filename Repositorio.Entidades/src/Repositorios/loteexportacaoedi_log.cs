/*
 * Maps loteexportacaoedi_log in schema public. Its rows carry tipovalidacao, descricao and
 * complemento under a key that begins with the same grupo, empresa and sequencia fields as
 * loteexportacaoedi.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("loteexportacaoedi_log", Schema="public")]
    public class loteexportacaoedi_log
    {
    
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
    
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
    
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
    
        /// <summary>
        /// This is the fourth key part. The caller must number entries so that each grupo, empresa,
        /// sequencia triple has distinct sequencialog values.
        /// </summary>
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencialog { get; set; }
    
        public Nullable<int> tipovalidacao { get; set; }
    
        public string descricao { get; set; }
    
        public string complemento { get; set; }

		
    }
}
