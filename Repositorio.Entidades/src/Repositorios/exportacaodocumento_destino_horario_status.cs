/*
 * Maps public.exportacaodocumento_destino_horario_status, one row pairing a destination id with a
 * horario id and recording a file name, send situation, dates and error text. It also holds
 * optional ids of an exportacaoarquivo row, a loteexportacaoedi batch and relatorio rows.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaodocumento_destino_horario_status", Schema = "public")]
    public class exportacaodocumento_destino_horario_status
    {
        /// <summary>
        /// Caller-assigned key; the pair of ids below is not declared unique, so several rows may
        /// share one destination and horario.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idexportacaodocumentodestino não foi definido.")]
        public long idexportacaodocumentodestino { get; set; }
        [Required(ErrorMessage = "O campo idexportacaodocumentohorario não foi definido.")]
        public long idexportacaodocumentohorario { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
        [Required(ErrorMessage = "O campo nomearquivo não foi definido.")]
        public string nomearquivo { get; set; }
        public Nullable<int> situacaoenvio { get; set; }
        public Nullable<System.DateTime> dtenvio { get; set; }
        public Nullable<long> idexportacaoarquivo { get; set; }
        public string mensagemerro { get; set; }
        public Nullable<System.DateTime> dthoraexecucao { get; set; }
        public Nullable<int> grupoloteexportacaoedi { get; set; }
        public Nullable<int> empresaloteexportacaoedi { get; set; }
        public Nullable<long> idloteexportacaoedi { get; set; }
        public Nullable<long> idrelatorio { get; set; }
        public Nullable<long> idrelatorioupload { get; set; }
        public string urllatromi { get; set; }
        /// <summary>
        /// Required non-nullable int, so an unset value saves as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo regerar não foi definido.")]
        public int regerar { get; set; }
        public Nullable<int> visualizado { get; set; }
        public Nullable<System.DateTime> dthoraexecucaoregeracao { get; set; }
        /// <summary>
        /// New instances start at 2, while the other nullable status columns start at null.
        /// </summary>
        public Nullable<int> situacaoarquivo { get; set; } = 2;
    }
}
