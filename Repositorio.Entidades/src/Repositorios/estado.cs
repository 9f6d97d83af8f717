/*
 * Maps rows of the public.estado table to a plain entity whose primary key is the pair pais and
 * sigla, both supplied by the caller rather than generated by the database. Apart from the key,
 * nome and the required integer, every column is nullable or unconstrained, so a row can be saved
 * with most fields empty.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("estado", Schema = "public")]
    public class estado
    {
        /// <summary>
        /// Order 0 of the composite key; since nothing is generated, the caller must set it, and
        /// validation rejects more than 3 characters.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string pais { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string sigla { get; set; }
        [StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
        public string nome { get; set; }
        public Nullable<int> ativoinativo { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
        [Required(ErrorMessage = "O campo verificarsituacaoinscricaoestadualcadastro não foi definido.")]
        public int verificarsituacaoinscricaoestadualcadastro { get; set; }
        public Nullable<int> codigoibge { get; set; }
        public Nullable<int> utilizarnsu_apagarfuturamente_naoutilizado { get; set; }
        public Nullable<System.DateTime> dtinativo { get; set; }
        public string regiao { get; set; }
        public string poligono { get; set; }
        public Nullable<int> utilizafreteminimoimposto { get; set; }
        public Nullable<int> usuariomarkimposto { get; set; }
        public Nullable<int> usuariomarkcotacaoeletronica { get; set; }
    }
}
