/*
 * Maps one row of table filaimportacaoxmlnfsemigrate in schema manutencao, keyed by a long id the
 * caller assigns. grupo, empresa, filial, situacao, dtinicial, dtfinal, dtinc and tipoinclusao are
 * non-nullable and Required, while the message, protocol and dtprevisao fields may stay null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filaimportacaoxmlnfsemigrate", Schema = "manutencao")]  //VERIFICACAOENTIDADE0001
    public class filaimportacaoxmlnfsemigrate
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        /// <summary>
        /// dtinicial and dtfinal are stored independently, and nothing here checks that dtinicial
        /// is not later than dtfinal, so keeping that order is left to the caller.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinicial não foi definido.")]
        public DateTime dtinicial { get; set; }
        [Required(ErrorMessage = "O campo dtfinal não foi definido.")]
        public DateTime dtfinal { get; set; }
        /// <summary>
        /// mensagemretorno and the two protocol strings carry no StringLength, so validation does
        /// not limit their length.
        /// </summary>
        public string mensagemretorno { get; set; }
        public string protocoloconsultaretorno { get; set; }
        public string protocoloconsultaretornocontinua { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public Nullable<DateTime> dtalt { get; set; }
        [Required(ErrorMessage = "O campo tipoinclusao não foi definido.")]
        public int tipoinclusao { get; set; }
        public Nullable<DateTime> dtprevisaoprotocololiberado { get; set; }
        public Nullable<DateTime> dtprevisaoprotocolocontinualiberado { get; set; }
    }
}
