/*
 * Maps manutencao.produtodistribuicao_licenca, one row per id. The application must assign the id
 * because database generation is turned off for this single key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Licença de um produto, para a instalação, uma empresa ou uma filial.
    /// </summary>
    [Table("produtodistribuicao_licenca", Schema = "manutencao")]
    public class produtodistribuicao_licenca
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo idproddist não foi definido.")]
        public long idproddist { get; set; }

        /// <summary>
        /// grupo, empresa and filial are all nullable, so a row may leave some or all of them
        /// empty.
        /// </summary>
        public int? grupo { get; set; }

        public int? empresa { get; set; }

        public int? filial { get; set; }

        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }

        public string token { get; set; }

        /// <summary>
        /// validade and dtalt may be null, while idproddist, situacao and dtinc are required.
        /// </summary>
        public DateTime? validade { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }
    }
}
