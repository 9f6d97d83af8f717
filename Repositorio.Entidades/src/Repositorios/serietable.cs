/*
 * Maps public.serie onto the class serietable. The class name differs from the table name, so
 * queries and code refer to serietable while SQL targets serie. Rows are keyed by grupo, empresa
 * and codigo.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Xml.Serialization;


namespace Repositorio.Entidades.Repositorios
{
    [Table(name: "serie", Schema = "public")]
    public class serietable
    {
        /// <summary>
        /// Composite caller-assigned key in the order grupo, empresa, codigo, for example Find(1,
        /// 2, 5).
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigo { get; set; }
        [StringLength(25, ErrorMessage = "O tamanho máximo são 25 caracteres.")]
        public string descricao { get; set; }
        public int? ativoinativo { get; set; }
        /// <summary>
        /// The serie column keeps its own name as a property; it is limited to 3 characters and
        /// subserie to 2.
        /// </summary>
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string serie { get; set; }
        [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
        public string subserie { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        public DateTime? dtinativo { get; set; }
    }
}
