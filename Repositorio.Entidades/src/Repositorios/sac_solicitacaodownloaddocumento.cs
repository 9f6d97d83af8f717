/*
 * Maps manutencao.sac_solicitacaodownloaddocument rows onto an Entity Framework entity. Each row
 * points to a request through idsolicitacao and identifies one document by grupo, empresa, filial,
 * unidade, optional diferenciadornumero and serie, and numero. It keeps a separate status plus
 * file name and content for XML, cancellation XML, document PDF and invoice PDF.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("sac_solicitacaodownloaddocumento", Schema = "manutencao")]
    public class sac_solicitacaodownloaddocumento
    {
        /// <summary>
        /// Identity makes the database assign id on insert, unlike the caller-assigned id of
        /// sac_solicitacaodownload.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idsolicitacao não foi definido.")]
        public long idsolicitacao { get; set; }
        /// <summary>
        /// Each of the four situacao fields is a required non-nullable int. A new row stores 0 in
        /// each unless the caller sets a value.
        /// </summary>
        [Required(ErrorMessage = "O campo situacaoxml não foi definido.")]
        public int situacaoxml { get; set; }
        [Required(ErrorMessage = "O campo situacaoxmlcancelamento não foi definido.")]
        public int situacaoxmlcancelamento { get; set; }
        [Required(ErrorMessage = "O campo situacaopdf não foi definido.")]
        public int situacaopdf { get; set; }
        [Required(ErrorMessage = "O campo situacaofatura não foi definido.")]
        public int situacaofatura { get; set; }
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
        public int? diferenciadornumero { get; set; }
        public int? serie { get; set; }
        [Required(ErrorMessage = "O campo numero não foi definido.")]
        public long numero { get; set; }
        /// <summary>
        /// chaveacesso is optional but capped at 44 characters.
        /// </summary>
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }
        public string cnpjcpfcodigoemissor { get; set; }
        public string cnpjcpfcodigopagadorfrete { get; set; }
        public int? filialfatura { get; set; }
        public int? unidadefatura { get; set; }
        public int? sequenciafatura { get; set; }
        public int? diferenciadornumerofatura { get; set; }
        public int? numerofatura { get; set; }
        public string nomearquivoxml { get; set; }
        public string nomearquivoxmlcancelamento { get; set; }
        public string nomearquivopdfdocumento { get; set; }
        public string nomearquivopdffatura { get; set; }
        /// <summary>
        /// The XML contents are stored as strings, while the two PDF contents are stored as byte
        /// arrays. Each pair of name and content properties is independent, so a name can be set
        /// while its content stays null.
        /// </summary>
        public string conteudoarquivoxml { get; set; }
        public string conteudoarquivoxmlcancelamento { get; set; }
        public byte[] conteudoarquivopdfdocumento { get; set; }
        public byte[] conteudoarquivopdffatura { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public DateTime? dtalt { get; set; }
    }
}
