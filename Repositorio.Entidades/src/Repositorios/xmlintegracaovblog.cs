using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Maps manutencao.xmlintegracaovblog. id is Identity, so the database assigns it on insert.
    /// chaveacessocte rejects null or empty and allows at most 44 characters. downloadxmlnfe and
    /// enviarctesubcontratacao are ints, so [Required] never fails and unset means 0.
    /// </summary>
    [Table("xmlintegracaovblog", Schema = "manutencao")]
    public class xmlintegracaovblog
    {
        /// <summary>
        /// Id não pode ser Null.
        /// </summary>
        [Key, Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }

        /// <summary>
        /// ChaveAcessoCTe não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo chaveacessocte não foi definido.")]
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacessocte { get; set; }

        /// <summary>
        /// DownLoadXMLNFe não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo downloadxmlnfe não foi definido.")]
        public int downloadxmlnfe { get; set; }

        /// <summary>
        /// EnviarCTeSubcontratacao não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo enviarctesubcontratacao não foi definido.")]
        public int enviarctesubcontratacao { get; set; }

        /// <summary>
        /// DtInc não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        /// <summary>
        /// DtAlt pode ser Null.
        /// </summary>
        public DateTime? dtalt { get; set; }

    }
}
