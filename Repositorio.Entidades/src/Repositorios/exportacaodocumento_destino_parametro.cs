/*
 * Maps public.exportacaodocumento_destino_parametro, a named parameter tied by value to one
 * destination, with a caller-assigned id. Besides a literal valorparametro it holds date-related
 * fields (quantidadedias, tipodata, datafixa, mascaradata), and this class computes no value from
 * them.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaodocumento_destino_parametro", Schema = "public")]
    public class exportacaodocumento_destino_parametro
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idexportacaodocumentodestino não foi definido.")]
        public long idexportacaodocumentodestino { get; set; }
        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        public string descricao { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
        /// <summary>
        /// nomeparametro is required while valorparametro may be null, so a parameter can exist
        /// with no stored value.
        /// </summary>
        [Required(ErrorMessage = "O campo nomeparametro não foi definido.")]
        public string nomeparametro { get; set; }
        public string valorparametro { get; set; }
        public Nullable<int> tipoparametro { get; set; }
        public Nullable<int> quantidadedias { get; set; }
        public Nullable<int> tipodata { get; set; }
        public Nullable<System.DateTime> datafixa { get; set; }
        public string mascaradata { get; set; }
        /// <summary>
        /// Required int without an initializer, so 0 is saved unless the caller sets it.
        /// </summary>
        [Required(ErrorMessage = "O campo tipoparametroenvio não foi definido.")]
        public int tipoparametroenvio { get; set; }
    }
}
