using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Maps manutencao.xmlomnilink_ias. sequencia is not database-generated and must be assigned
    /// before insert. conteudoxml rejects null or empty and has no length limit. situacaoprocessado
    /// and dtinc always pass [Required], defaulting to 0 and DateTime.MinValue.
    /// </summary>
    [Table("xmlomnilink_ias", Schema = "manutencao")]
    public class xmlomnilink_ias
    {
        /// <summary>
        /// Sequencia não pode ser Null.
        /// </summary>
        [Key, Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }

        /// <summary>
        /// CodMSG pode ser Null.
        /// </summary>
        public string codmsg { get; set; }

        /// <summary>
        /// ConteudoXml não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo conteudoxml não foi definido.")]
        public string conteudoxml { get; set; }

        /// <summary>
        /// SituacaoProcessado não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo situacaoprocessado não foi definido.")]
        public int situacaoprocessado { get; set; }

        /// <summary>
        /// DtProcessado pode ser Null.
        /// </summary>
        public DateTime? dtprocessado { get; set; }

        /// <summary>
        /// DtInc não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

    }
}
