/*
 * Maps public.exportacaodocumento_horario_parametro, a named parameter tied by value to one
 * horario row. It has the same date fields as the destination parameter plus comboopcao and
 * valortestefuncao, but no tipoparametroenvio.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaodocumento_horario_parametro", Schema = "public")]
    public class exportacaodocumento_horario_parametro
    {
        /// <summary>
        /// Caller-assigned and not generated, so the insert fails if another row already uses the
        /// value.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idexportacaodocumentohorario não foi definido.")]
        public long idexportacaodocumentohorario { get; set; }
        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        public string descricao { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
        [Required(ErrorMessage = "O campo nomeparametro não foi definido.")]
        public string nomeparametro { get; set; }
        /// <summary>
        /// Optional; of the strings, only descricao and nomeparametro are required.
        /// </summary>
        public string valorparametro { get; set; }
        public Nullable<int> tipoparametro { get; set; }
        public Nullable<int> quantidadedias { get; set; }
        public string comboopcao { get; set; }
        public Nullable<int> tipodata { get; set; }
        public Nullable<System.DateTime> datafixa { get; set; }
        public string mascaradata { get; set; }
        public string valortestefuncao { get; set; }
    }
}
