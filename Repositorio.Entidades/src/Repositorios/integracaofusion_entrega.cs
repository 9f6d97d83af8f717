/*
 * Maps rows of manutencao.integracaofusion_entrega, each keyed by a caller-supplied id. A row
 * carries three status ints, a document identity made of tipodocumento, grupo, empresa, filial,
 * unidade, diferenciadornumero, serie and numero, and the users and dates for inclusion,
 * scheduling, sending and approval. Most of its required fields are ints or DateTime, so their
 * Required attributes cannot reject a default value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaofusion_entrega", Schema = "manutencao")]
    public class integracaofusion_entrega
    {
        /// <summary>
        /// The key is not database-generated, so callers must supply a unique id.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// situacaointegracao, situacaoagendamento and tipodocumento are non-nullable ints, so
        /// Required accepts 0 for each of them.
        /// </summary>
        [Required(ErrorMessage = "O campo situacaointegracao não foi definido.")]
        public int situacaointegracao { get; set; }

        [Required(ErrorMessage = "O campo situacaoagendamento não foi definido.")]
        public int situacaoagendamento { get; set; }

        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }

        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }

        /// <summary>
        /// The document-number ints all default to 0 when unset, and validation cannot tell that
        /// apart from a real 0.
        /// </summary>
        [Required(ErrorMessage = "O campo diferenciadornumero não foi definido.")]
        public int diferenciadornumero { get; set; }

        [Required(ErrorMessage = "O campo serie não foi definido.")]
        public int serie { get; set; }

        [Required(ErrorMessage = "O campo numero não foi definido.")]
        public int numero { get; set; }

        [Required(ErrorMessage = "O campo usuarioinclusao não foi definido.")]
        public int usuarioinclusao { get; set; }

        /// <summary>
        /// The nullable user and date fields, such as usuarioagendamento and dtagendamento, map to
        /// nullable columns and may stay null.
        /// </summary>
        public int? usuarioagendamento { get; set; }

        public DateTime? dtagendamento { get; set; }

        public DateTime? dtenviows { get; set; }

        /// <summary>
        /// dtinc cannot be null, so an unset value is DateTime.MinValue and still passes Required.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        /// <summary>
        /// Optional text that accepts null and has no length limit declared.
        /// </summary>
        public string descricaorespostaws { get; set; }

        public int? usuarioaprovacao { get; set; }

        public int? usuariomark { get; set; }

        public DateTime? dtaprovacao { get; set; }

        /// <summary>
        /// This count is an int, so Required does not stop it from staying at 0.
        /// </summary>
        [Required(ErrorMessage = "O campo qtdtentativatransmissao não foi definido.")]
        public int qtdtentativatransmissao { get; set; }

    }
}
