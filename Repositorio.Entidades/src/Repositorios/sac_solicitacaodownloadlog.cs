/*
 * Maps manutencao.sac_solicitacaodownloadlog onto an Entity Framework entity. Each row records a
 * typed message for a download request, with a lido flag and a creation date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("sac_solicitacaodownloadlog", Schema = "manutencao")]
    public class sac_solicitacaodownloadlog
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idsolicitacaodownload não foi definido.")]
        public long idsolicitacaodownload { get; set; }
        /// <summary>
        /// The document id is nullable, so a log row can refer to the request as a whole while
        /// idsolicitacaodownload stays required.
        /// </summary>
        public long? idsolicitacaodownloaddoc { get; set; }
        [Required(ErrorMessage = "O campo tipolog não foi definido.")]
        public int tipolog { get; set; }
        public string mensagem { get; set; }
        [Required(ErrorMessage = "O campo lido não foi definido.")]
        public int lido { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
