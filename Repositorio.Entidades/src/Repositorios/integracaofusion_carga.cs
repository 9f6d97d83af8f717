/*
 * Maps rows of manutencao.integracaofusion_carga. Each row holds required status and tenant ints,
 * three required strings, a block of nullable vinculado fields, and inclusion, change and load
 * timestamps. Only string lengths and the null-or-blank state of strings are actually checked by
 * the validator.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaofusion_carga", Schema = "manutencao")]
    public class integracaofusion_carga
    {

        /// <summary>
        /// This key is assigned by the caller rather than by the database.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        /// <summary>
        /// Each of the three required strings, including retornows, fails validation when it is
        /// null, "" or whitespace only.
        /// </summary>
        [Required(ErrorMessage = "O campo codigoexternocarga não foi definido.")]
        public string codigoexternocarga { get; set; }

        [Required(ErrorMessage = "O campo tipocargafusion não foi definido.")]
        public string tipocargafusion { get; set; }

        [Required(ErrorMessage = "O campo retornows não foi definido.")]
        public string retornows { get; set; }

        /// <summary>
        /// These nullable vinculado fields and dtvinculacao can stay null, and nothing here
        /// requires them to be set together.
        /// </summary>
        public int? usuariovinculacao { get; set; }

        public int? tipodocumentovinculado { get; set; }

        public int? diferenciadornumerovinculado { get; set; }

        public int? numerovinculado { get; set; }

        public DateTime? dtvinculacao { get; set; }

        /// <summary>
        /// A DateTime is never null, so Required passes even when the property is left at
        /// DateTime.MinValue.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public DateTime? dtcarga { get; set; }

        /// <summary>
        /// StringLength(7) accepts up to 7 characters, so an 8-character value fails; null passes
        /// because the column is not Required.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }

        [Required(ErrorMessage = "O campo situacaoconfirmacaofusion não foi definido.")]
        public int situacaoconfirmacaofusion { get; set; }

        /// <summary>
        /// Required cannot reject 0 here, so a new row that is never set starts its counter at 0.
        /// </summary>
        [Required(ErrorMessage = "O campo qtdtentativatransmissao não foi definido.")]
        public int qtdtentativatransmissao { get; set; }

    }
}
