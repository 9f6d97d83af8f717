/*
 * Maps the table loteexportacaoedi in schema public, keyed by grupo, empresa and sequencia. The
 * same three names and types open the keys of loteexportacaoedi_log and
 * loteexportacaoedi_registro. A new instance starts with situacao 1 and tipogeracao 2 unless the
 * caller sets them.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("loteexportacaoedi", Schema="public")]
    public class loteexportacaoedi
    {
    
        /// <summary>
        /// The composite key runs in Order 0 to 2: grupo, empresa, sequencia. The database
        /// generates none of them, so all three must be set before insert.
        /// </summary>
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
    
        public Nullable<System.DateTime> dtinc { get; set; }
    
        public Nullable<System.DateTime> dtalt { get; set; }
    
        [Required(ErrorMessage="O campo filial não foi definido.")]
        public int filial { get; set; }
    
        [Required(ErrorMessage="O campo unidade não foi definido.")]
        public int unidade { get; set; }
    
        [Required(ErrorMessage="O campo usuarioinclusao não foi definido.")]
        public int usuarioinclusao { get; set; }
    
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        /// <summary>
        /// The initializers run only when the object is constructed. A row read from the database
        /// overwrites them with the stored values, including null for situacao.
        /// </summary>
        public Nullable<int> situacao { get; set; } = 1;
        public int tipogeracao { get; set; } = 2;
    
        public Nullable<int> editipo { get; set; }
    
        [StringLength(255, ErrorMessage="O tamanho máximo são 255 caracteres.")]
        public string nomearquivo { get; set; }
    
        public Nullable<long> tamanhoarquivo { get; set; }
    
        public Nullable<System.DateTime> dtarquivo { get; set; }
    
        public string diretoriodestino { get; set; }
    
        public Nullable<long> ediexportacao { get; set; }
    
        public Nullable<int> grupoediautomatico { get; set; }
    
        public Nullable<int> empresaediautomatico { get; set; }
    
        public Nullable<int> sequenciaediautomatico { get; set; }
    
        public Nullable<int> sequenciaediautomaticolog { get; set; }
    
        /// <summary>
        /// Required never fails on this int, so an origem that was never set is saved as 0.
        /// </summary>
        [Required(ErrorMessage="O campo origem não foi definido.")]
        public int origem { get; set; }
    
        public string observacao { get; set; }

        public string tipoarquivo { get; set; }
    }
}
