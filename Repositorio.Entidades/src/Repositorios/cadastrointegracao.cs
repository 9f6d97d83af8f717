/*
 * Maps table cadastrointegracao in schema integracao, one row per long id, with strings and int
 * codes named for user, password, token, FTP and OAuth2 settings. The class runs no logic. Its
 * attributes cap cnpj at 20 characters and porta at 6, and mark the required ints and date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("cadastrointegracao", Schema="integracao")]
    public class cadastrointegracao
    {
        /// <summary>
        /// Key not generated by the database: the caller supplies id before insert, and a repeated
        /// id conflicts with the existing row.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        /// <summary>
        /// dtinc is a non-nullable DateTime, so Required never fails on it: an unset value is
        /// DateTime.MinValue and passes validation. By contrast, dtalt, dtinativo and dttokenexpira
        /// are nullable.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        public DateTime? dtinativo { get; set; }
        [Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
        public int ativoinativo { get; set; }
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpj { get; set; }
        /// <summary>
        /// usuario, senha and token have no length attribute and are held exactly as assigned; the
        /// class does not transform them.
        /// </summary>
        public string usuario { get; set; }
        public string senha { get; set; }
        public string token { get; set; }
        [Required(ErrorMessage = "O campo tipointegracao não foi definido.")]
        public int tipointegracao { get; set; }
        [Required(ErrorMessage = "O campo ambiente não foi definido.")]
        public int ambiente { get; set; }
        public string codigotransportadora { get; set; }
        [StringLength(6, ErrorMessage="O tamanho máximo são 6 caracteres.")]
        public string porta { get; set; }
        [Required(ErrorMessage = "O campo abastecimentotipoproduto não foi definido.")]
        public int abastecimentotipoproduto { get; set; }
        [Required(ErrorMessage = "O campo processo não foi definido.")]
        public int processo { get; set; }
        public string email { get; set; }
        [Required(ErrorMessage = "O campo ftptipo não foi definido.")]
        public int ftptipo { get; set; }
        public string ftpservidor { get; set; }
        /// <summary>
        /// ftpporta is an uncapped string, while porta above is capped at 6 characters; neither is
        /// checked to be numeric.
        /// </summary>
        public string ftpporta { get; set; }
        [Required(ErrorMessage = "O campo ftptipoconexao não foi definido.")]
        public int ftptipoconexao { get; set; }
        public string ftpcaminhopasta { get; set; }
        public string ftpusuario { get; set; }
        public string ftpsenha { get; set; }
        [Required(ErrorMessage = "O campo ftphabilitarssl não foi definido.")]
        public int ftphabilitarssl { get; set; }
        [Required(ErrorMessage = "O campo ftpmodocriptografia não foi definido.")]
        public int ftpmodocriptografia { get; set; }
        public string descricao { get; set; }
        [Required(ErrorMessage = "O campo tipoenvioposicaoveiculo não foi definido.")]
        public int tipoenvioposicaoveiculo { get; set; }
        public string diretoriodestino { get; set; }
        public DateTime? dttokenexpira { get; set; }
        [Required(ErrorMessage = "O campo wsoauth2granttype não foi definido.")]
        public int wsoauth2granttype { get; set; }
        public string wsoauth2accesstokenurl { get; set; }
        public string wsoauth2clientid { get; set; }
        public string wsoauth2clientsecret { get; set; }
        public string wsoauth2scope { get; set; }
        /// <summary>
        /// Unlike the other Required ints here, wstipoautenticacao is int?, so Required does reject
        /// null: leaving it unset fails validation with its message, while 0 passes.
        /// </summary>
        [Required(ErrorMessage = "O campo wstipoautenticacao não foi definido.")]
        public int? wstipoautenticacao { get; set; }
    }
}
