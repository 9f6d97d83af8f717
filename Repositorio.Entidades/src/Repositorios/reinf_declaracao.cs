/*
 * Maps ixlanor.reinf_declaracao onto an Entity Framework entity. Each row pairs grupo, empresa and
 * anomes with environment and inclusion data, plus a situacaoreinf, a resultadodageracao text and
 * a transmission attempt count.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table(name: "reinf_declaracao", Schema = "ixlanor")]
    public class reinf_declaracao
    {
        /// <summary>
        /// The key is caller-assigned (DatabaseGeneratedOption.None), so inserts must supply a
        /// unique idreinfdeclaracao.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long idreinfdeclaracao { get; set; }
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        [Required(ErrorMessage = "O campo anomes não foi definido.")]
        public string anomes { get; set; }
        [Required(ErrorMessage = "O campo tipoambiente não foi definido.")]
        public int tipoambiente { get; set; }
        public string procemi { get; set; }
        public string verproc { get; set; }
        /// <summary>
        /// nrinsc is optional but limited to 14 characters by validation and by the mapped column
        /// length.
        /// </summary>
        [StringLength(14, ErrorMessage = "O tamanho máximo são 14 caracteres.")]
        public string nrinsc { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        [Required(ErrorMessage = "O campo usuarioinclusao não foi definido.")]
        public int usuarioinclusao { get; set; }
        public int? usuarioalteracao { get; set; }
        public int? situacaoreinf { get; set; }
        public string resultadodageracao { get; set; }
        /// <summary>
        /// Being a non-nullable int, the counter starts at 0 unless the caller sets it. Code that
        /// counts attempts must increment and save it explicitly.
        /// </summary>
        [Required(ErrorMessage = "O campo qtdtentativatransmissao não foi definido.")]
        public int qtdtentativatransmissao { get; set; }
    }
}
