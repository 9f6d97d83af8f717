/*
 * Maps rows of manutencao.integracaomercadolivre, whose document identity fields match
 * integracaofusion_entrega alongside a handlingunit, channel and facility strings, a sending date
 * and idcadastrointegracao. The last four properties carry no attributes. The key is assigned by
 * the caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaomercadolivre", Schema = "manutencao")]
    public class integracaomercadolivre
    {

        /// <summary>
        /// The id is not generated by the database and must be unique for each inserted row.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// Each of these required ints accepts 0, because an int is never null.
        /// </summary>
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }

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

        [Required(ErrorMessage = "O campo diferenciadornumero não foi definido.")]
        public int diferenciadornumero { get; set; }

        [Required(ErrorMessage = "O campo serie não foi definido.")]
        public int serie { get; set; }

        [Required(ErrorMessage = "O campo numero não foi definido.")]
        public int numero { get; set; }

        /// <summary>
        /// handlingunit is the one required string, and it fails validation when it is null, empty
        /// or whitespace.
        /// </summary>
        [Required(ErrorMessage = "O campo handlingunit não foi definido.")]
        public string handlingunit { get; set; }

        /// <summary>
        /// dtenvio, channel and facilityid are optional and may be null.
        /// </summary>
        public DateTime? dtenvio { get; set; }

        public string channel { get; set; }

        public string facilityid { get; set; }

        [Required(ErrorMessage = "O campo usuarioinclusao não foi definido.")]
        public int usuarioinclusao { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        /// <summary>
        /// idcadastrointegracao is a plain long with no relationship declared.
        /// </summary>
        [Required(ErrorMessage = "O campo idcadastrointegracao não foi definido.")]
        public long idcadastrointegracao { get; set; }

        public string mensagemerro { get; set; }

        /// <summary>
        /// qtdtentativatransmissao, tipooperacao and situacaovinculodocumento have no attributes,
        /// but as ints they always hold a value, 0 by default.
        /// </summary>
        public int qtdtentativatransmissao { get; set; }

        public int tipooperacao { get; set; }

        /// <summary>
        /// proximaconsulta is optional text with no length limit.
        /// </summary>
        public string proximaconsulta { get; set; }

        public int situacaovinculodocumento { get; set; }
    }
}
