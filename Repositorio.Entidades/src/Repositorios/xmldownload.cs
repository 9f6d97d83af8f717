using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Maps manutencao.xmldownload. sequencia is not database-generated, so the caller must assign
    /// a unique value before insert. [Required] on the int and DateTime members never fails because
    /// value types are never null, and an unset dtinc holds DateTime.MinValue. On chaveacesso,
    /// [Required] rejects null or empty, with at most 44 characters and no minimum.
    /// </summary>
    [Table("xmldownload", Schema = "manutencao")]
    public class xmldownload
    {
        /// <summary>
        /// Sequencia não pode ser Null.
        /// </summary>
        [Key, Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }

        /// <summary>
        /// Grupo não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        /// <summary>
        /// Empresa não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        /// <summary>
        /// Filial não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }

        /// <summary>
        /// ChaveAcesso não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo chaveacesso não foi definido.")]
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }

        /// <summary>
        /// Situacao não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }

        /// <summary>
        /// Mensagem pode ser Null.
        /// </summary>
        public string mensagem { get; set; }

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
