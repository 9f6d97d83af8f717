/*
 * Maps public.exportacaodocumento_destino, a configured destination tied by value to an
 * exportacaodocumento, keyed by a caller-assigned id. One row holds e-mail, directory, FTP and
 * web-service settings, including OAuth2 client fields and a token validity time, with tipo stored
 * alongside them. Many columns share names with the delivery fields on exportacaoarquivo, and
 * nothing in this class copies values between the two.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaodocumento_destino", Schema = "public")]
    public class exportacaodocumento_destino
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        [Required(ErrorMessage = "O campo idexportacaodocumento não foi definido.")]
        public long idexportacaodocumento { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
        /// <summary>
        /// ativoinativo and dtinativo are stored independently, and nothing here keeps them
        /// consistent.
        /// </summary>
        [Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
        public int ativoinativo { get; set; }
        public Nullable<System.DateTime> dtinativo { get; set; }
        [Required(ErrorMessage = "O campo tipo não foi definido.")]
        public int tipo { get; set; }
        public string descricao { get; set; }
        public Nullable<int> emailmodoenvioanexo { get; set; }
        public string emaildestinatario { get; set; }
        public string emailtexto { get; set; }
        public string emailassunto { get; set; }
        [StringLength(80, ErrorMessage = "O tamanho máximo são 80 caracteres.")]
        public string emailretorno { get; set; }
        public string diretoriodestino { get; set; }
        public string diretoriodominio { get; set; }
        public string diretoriousuario { get; set; }
        public string diretoriosenha { get; set; }
        public string ftpservidor { get; set; }
        public string ftpcaminhopasta { get; set; }
        public string ftpporta { get; set; }
        /// <summary>
        /// Unlike on exportacaoarquivo, where the same FTP and web-service client fields are
        /// nullable or have initializers, these are plain required ints with no initializer, so a
        /// new instance stores 0 unless set.
        /// </summary>
        [Required(ErrorMessage = "O campo ftptipoconexao não foi definido.")]
        public int ftptipoconexao { get; set; }
        public string ftpusuario { get; set; }
        public string ftpsenha { get; set; }
        public string wsurlenvio { get; set; }
        public string wsusuario { get; set; }
        public string wssenha { get; set; }
        public Nullable<int> wstipoconteudo { get; set; }
        public Nullable<long> wsidarquivobinariocertificado { get; set; }
        public string wssenhacertificado { get; set; }
        public Nullable<int> wsmetodoenvio { get; set; }
        public Nullable<int> wstipoconteudoretorno { get; set; }
        public string wsresourseenvio { get; set; }
        public string wscodigoidentificadorcertificado { get; set; }
        public Nullable<int> tipowebservice { get; set; }
        [Required(ErrorMessage = "O campo wstipoclient não foi definido.")]
        public int wstipoclient { get; set; }
        [Required(ErrorMessage = "O campo wstipoautenticacao não foi definido.")]
        public int wstipoautenticacao { get; set; }
        [Required(ErrorMessage = "O campo ftphabilitarssl não foi definido.")]
        public int ftphabilitarssl { get; set; }
        [Required(ErrorMessage = "O campo ftpmodocriptografia não foi definido.")]
        public int ftpmodocriptografia { get; set; }
        /// <summary>
        /// Nullable, so null is a valid stored state next to a past or future time; no code here
        /// compares it with the clock.
        /// </summary>
        public Nullable<System.DateTime> wstokenvalidade { get; set; }
        /// <summary>
        /// Required int with no default: a new destination saves 0 here until a grant type is set.
        /// </summary>
        [Required(ErrorMessage = "O campo wsoauth2granttype não foi definido.")]
        public int wsoauth2granttype { get; set; }
        public string wsoauth2accesstokenurl { get; set; }
        public string wsoauth2clientid { get; set; }
        public string wsoauth2clientsecret { get; set; }
        public string wsoauth2scope { get; set; }
    }
}
