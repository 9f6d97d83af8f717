/*
 * Maps three Entity Framework entities in the arquivo schema: relatorio, relatorio_upload and
 * relatorio_upload_parametro. relatorio_upload rows carry a relatorio id and a sequencia, plus
 * file bytes and query text. relatorio_upload_parametro rows carry an upload id and their own
 * sequencia. These links exist only as plain id columns, with no navigation properties, so callers
 * join or filter on them explicitly. Key generation differs across the three: the first two take
 * caller-assigned ids, while the parameter table lets the database assign its id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Xml.Serialization;

namespace Repositorio.Entidades.Repositorios
{
    [Table(name: "relatorio", Schema = "arquivo")]
    public class relatorio
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means the caller must pick a unique id before insert; the
        /// database does not assign one.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo autor não foi definido.")]
        public int autor { get; set; }
        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }
        /// <summary>
        /// Required rejects null and, by default, empty strings. StringLength caps the name at 255
        /// characters, so an empty or 256-character nomerelatorio fails validation.
        /// </summary>
        [Required(ErrorMessage = "O campo nomerelatorio não foi definido."), StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string nomerelatorio { get; set; }
        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string descricao { get; set; }
        public string solicitante { get; set; }
        [Required(ErrorMessage = "O campo ediexportacao não foi definido.")]
        public int ediexportacao { get; set; }
        public string nomearquivo { get; set; }
        public string extensaoarquivo { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        public int? altura { get; set; }
        public int? largura { get; set; }
        public string tipopapaelimpressora { get; set; }
        public int? orientacao { get; set; }
        /// <summary>
        /// tipopapaelimpressora (string) and tipopapelimpressora (int?) are separate properties
        /// mapped to separate columns. Setting one does not affect the other.
        /// </summary>
        public long? tipoarquivo { get; set; }
        public int? tipopapelimpressora { get; set; }
        [Required(ErrorMessage = "O campo tipoarquivoimpressao não foi definido.")]
        public int tipoarquivoimpressao { get; set; }
    }

    [Table(name: "relatorio_upload", Schema = "arquivo")]
    public class relatorio_upload
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        /// <summary>
        /// idrelatorio holds a relatorio id as a plain value. No relationship is declared here, so
        /// deleting that relatorio through Entity Framework does not touch these rows.
        /// </summary>
        [Required(ErrorMessage = "O campo idrelatorio não foi definido.")]
        public long idrelatorio { get; set; }
        [Required(ErrorMessage = "O campo sequencia não foi definido.")]
        public int sequencia { get; set; }
        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string descricao { get; set; }
        /// <summary>
        /// Required on a byte array only rejects null, so an empty array passes validation and is
        /// stored as a zero-length value.
        /// </summary>
        [Required(ErrorMessage = "O campo conteudoarquivo não foi definido.")]
        public byte[] conteudoarquivo { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        [Required(ErrorMessage = "O campo ativo não foi definido.")]
        public int ativo { get; set; }
        [Required(ErrorMessage = "O campo codigousuario não foi definido.")]
        public int codigousuario { get; set; }
        public string query { get; set; }
        public string querycampos { get; set; }
    }

    [Table(name: "relatorio_upload_parametro", Schema = "arquivo")]
    public class relatorio_upload_parametro
    {
        /// <summary>
        /// Identity makes the database assign id on insert. Entity Framework reads the generated
        /// value back into the object after SaveChanges.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.Identity)]        
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idrelatorioupload não foi definido.")]
        public long idrelatorioupload { get; set; }
        [Required(ErrorMessage = "O campo sequencia não foi definido.")]
        public int sequencia { get; set; }
        [Required(ErrorMessage = "O campo nomeparametro não foi definido.")]
        public string nomeparametro { get; set; }
        public string valorparametro { get; set; }
        [Required(ErrorMessage = "O campo tipoparametro não foi definido.")]
        public int tipoparametro { get; set; }
        public string prompttext { get; set; }
        public string valordefault { get; set; }
        public string opcoes { get; set; }
    }
}
