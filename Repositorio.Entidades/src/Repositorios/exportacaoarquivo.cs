/*
 * Maps arquivo.exportacaoarquivo, one wide row that keeps columns identifying a source document
 * next to e-mail addressing and content, FTP connection data and web-service connection data. The
 * id is not generated by the database, so callers assign it before insert. Other entities in this
 * namespace (binary files, log lines, parameters, SSL protocol links) hold an idexportacaoarquivo
 * value that points back to a row here. The last properties carry initializers, and those values
 * are what gets saved unless the caller overrides them.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("exportacaoarquivo", Schema = "arquivo")]
    public class exportacaoarquivo
    {
        /// <summary>
        /// Assigned by the caller; two new instances left at the default 0 would collide on the
        /// same key.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        public Nullable<System.DateTime> dtinc { get; set; }
        public Nullable<System.DateTime> dtalt { get; set; }
        public Nullable<int> usuarioinclusao { get; set; }
        public Nullable<System.DateTime> dtenvio { get; set; }
        public Nullable<int> tipodocumento { get; set; }
        /// <summary>
        /// These nullable ints, from grupo through numerosequenciaitem, locate a source document,
        /// but none is part of the key, so nothing here stops two rows naming the same document.
        /// </summary>
        public Nullable<int> grupo { get; set; }
        public Nullable<int> empresa { get; set; }
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade { get; set; }
        public Nullable<int> serie { get; set; }
        public Nullable<int> diferenciadornumero { get; set; }
        public Nullable<long> numerosequencia { get; set; }
        public Nullable<int> numerosequenciaitem { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }
        public string chaveacesso { get; set; }
        public Nullable<int> tipoenvio { get; set; }
        public string descricao { get; set; }
        public string emaildestinatario { get; set; }
        [StringLength(80, ErrorMessage = "O tamanho máximo são 80 caracteres.")]
        public string emailretorno { get; set; }
        public string emailassunto { get; set; }
        public string emailconteudo { get; set; }
        public Nullable<int> emailtipo { get; set; }
        public string emailcopiaoculta { get; set; }
        public string emailcopia { get; set; }
        public string diretorioexportacao { get; set; }
        public string ftpservidor { get; set; }
        public string ftpcaminhopasta { get; set; }
        public string ftpporta { get; set; }
        public Nullable<int> ftptipoconexao { get; set; }
        public string ftpusuario { get; set; }
        public string ftpsenha { get; set; }
        public Nullable<int> envioarquivook { get; set; }
        public string emailidmensagem { get; set; }
        public string emailretornoenvio { get; set; }
        public string wsurlenvio { get; set; }
        public string wsusuario { get; set; }
        public string wssenha { get; set; }
        public Nullable<long> wsidarquivobinariocertificado { get; set; }
        public string wssenhacertificado { get; set; }
        public string wscodigoidentificadorcertificado { get; set; }
        public Nullable<int> wsmetodoenvio { get; set; }
        public Nullable<int> wstipoconteudo { get; set; }
        public Nullable<int> wstipoconteudoretorno { get; set; }
        public string wsresourseenvio { get; set; }
        public Nullable<long> idarquivobinarioretorno { get; set; }
        /// <summary>
        /// As a non-nullable int it always holds a value, so the Required check passes even at the
        /// default 0.
        /// </summary>
        [Required(ErrorMessage = "O campo bloqueado não foi definido.")]
        public int bloqueado { get; set; }
        public int emailfinalidadeenvio { get; set; }
        public string identificadordocumento { get; set; }
        public Nullable<System.DateTime> dtemissao { get; set; }
        /// <summary>
        /// Stores an id by value, with no navigation property or foreign-key attribute declared
        /// here, so any related row must be fetched with an explicit query.
        /// </summary>
        public Nullable<long> idexportacaoarquivoregistropai { get; set; }
        public Nullable<long> idcadastrointegracao { get; set; }
        /// <summary>
        /// Initializers run on construction, so a new instance saves 2 here, then 1, 0, 1 and so on
        /// below unless changed; rows loaded by the framework overwrite them with the stored
        /// values, including null.
        /// </summary>
        [Required(ErrorMessage = "O campo tipoinclusao não foi definido.")]
        public int tipoinclusao { get; set; } = 2;
        public Nullable<int> situacao { get; set; } = 1;
        public Nullable<int> numerotentativaenvio { get; set; } = 0;
        [Required(ErrorMessage = "O campo obrigatorioanexoemail não foi definido.")]
        public int obrigatorioanexoemail { get; set; } = 1;
        public int emailenviaurlanexo { get; set; } = 2;
        public int wstipoclient { get; set; } = 2;
        public int wstipoautenticacao { get; set; } = 1;
        public int registropai { get; set; } = 2;
        public Nullable<int> ftphabilitarssl { get; set; } = 2;
        public Nullable<int> ftpmodocriptografia { get; set; } = 1;
    }
}
