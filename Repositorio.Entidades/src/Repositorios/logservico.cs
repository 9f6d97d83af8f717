/*
 * Maps the table logservico in schema manutencao, one log entry per row tied to codigoservico.
 * Each entry holds a time, a log type, a routine, a message and a context. Optional fields can
 * point to a document by group, company, branch, unit, series, number, issuer, issue date and
 * access key.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("logservico", Schema="manutencao")]
    public class logservico
    {
    
        /// <summary>
        /// Assigned by the caller; the database does not generate it.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
    
        /// <summary>
        /// codigoservico, datahora and tipolog are Required value types, so they always hold a
        /// value even when never set: 0 or DateTime.MinValue.
        /// </summary>
        [Required(ErrorMessage="O campo codigoservico não foi definido.")]
        public int codigoservico { get; set; }
    
        [Required(ErrorMessage="O campo datahora não foi definido.")]
        public System.DateTime datahora { get; set; }
    
        [Required(ErrorMessage="O campo tipolog não foi definido.")]
        public int tipolog { get; set; }
    
        public string rotina { get; set; }
    
        public string mensagem { get; set; }
    
        public string contexto { get; set; }
    
        public Nullable<int> tipodocumento { get; set; }
    
        public Nullable<int> grupo { get; set; }
    
        public Nullable<int> empresa { get; set; }
    
        public Nullable<int> filial { get; set; }
    
        public Nullable<int> unidade { get; set; }
    
        public Nullable<int> diferenciadornumero { get; set; }
    
        public Nullable<int> serie { get; set; }
    
        public Nullable<long> numerosequencia { get; set; }
    
        /// <summary>
        /// Validation rejects issuer values longer than 20 characters. chaveacesso and computador
        /// have no limit.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissor { get; set; }
    
        public Nullable<System.DateTime> dtemissao { get; set; }
    
        public string chaveacesso { get; set; }
    
        public string computador { get; set; }
    
        public Nullable<long> seq_gerardocumentoautomatico { get; set; }

		
    }
}
