/*
 * Maps manutencao.sac_solicitacaodownload onto an Entity Framework entity. A row holds a situacao,
 * its owner (grupo, empresa, codigousuario), creation and expiry dates, an optional completion
 * date and optional file bytes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("sac_solicitacaodownload", Schema = "manutencao")]
    public class sac_solicitacaodownload
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        [Required(ErrorMessage = "O campo codigousuario não foi definido.")]
        public int codigousuario { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        /// <summary>
        /// dtexpira is required, while dtconcluido and conteudoarquivodownload may stay null. This
        /// lets a row exist before any file content has been stored.
        /// </summary>
        [Required(ErrorMessage = "O campo dtexpira não foi definido.")]
        public DateTime dtexpira { get; set; }
        public DateTime? dtconcluido { get; set; }
        public byte[] conteudoarquivodownload { get; set; }
    }
}
