/*
 * Maps rows of manutencao.integracaointechlog_coleta. Each row pairs a document identity, made of
 * grupo, empresa, filial, unidade, diferenciadornumero, serie and numero, with a situacao, the
 * jsonenvio and jsonretorno payloads, and a mensagemretorno.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaointechlog_coleta", Schema = "manutencao")]
    public class integracaointechlog_coleta
    {
        /// <summary>
        /// DatabaseGeneratedOption.None leaves it to the caller to provide a unique id.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// situacao and the document ints are non-nullable, so Required accepts their default of 0.
        /// </summary>
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }

        /// <summary>
        /// mensagemretorno has no attributes, so null is allowed.
        /// </summary>
        public string mensagemretorno { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }

        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }

        [Required(ErrorMessage = "O campo diferenciadornumero não foi definido.")]
        public int diferenciadornumero { get; set; }

        [Required(ErrorMessage = "O campo serie não foi definido.")]
        public int serie { get; set; }

        [Required(ErrorMessage = "O campo numero não foi definido.")]
        public int numero { get; set; }

        /// <summary>
        /// jsonenvio and jsonretorno are optional strings with no declared length limit.
        /// </summary>
        public string jsonenvio { get; set; }

        public string jsonretorno { get; set; }

        /// <summary>
        /// Required cannot fail on a DateTime, so an unset dtinc is DateTime.MinValue.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }
    }
}
