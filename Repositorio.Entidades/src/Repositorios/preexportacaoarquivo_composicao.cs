/*
 * Maps the preexportacaoarquivo_composicao table in the arquivo schema. Each row is keyed by a
 * long id that the application supplies and attaches to a preexportacaoarquivo through
 * idpreexportacaoarquivo. A row names a document to generate and holds nullable references to
 * stored PDF, XML and text binaries. Rows of preexportacaoarquivo_composicao_arquivo point back to
 * this id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table preexportacaoarquivo_composicao in the database.
    ///</summary>
    [Table("preexportacaoarquivo_composicao",Schema="arquivo")]
    public class preexportacaoarquivo_composicao
    {
        
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        
        /// <summary>
        /// idpreexportacaoarquivo is a non-nullable long, so it never holds null. An unset value is
        /// 0 and still passes Required.
        /// </summary>
        [Required(ErrorMessage = "O campo idpreexportacaoarquivo não foi definido.")]
        public long idpreexportacaoarquivo { get; set; }
        
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        
        public Nullable<DateTime> dtalt { get; set; }
        
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        
        [Required(ErrorMessage = "O campo tipodocumentogerar não foi definido.")]
        public int tipodocumentogerar { get; set; }
        
        public Nullable<int> tipodocumento { get; set; }
        
        public Nullable<int> grupo { get; set; }
        
        public Nullable<int> empresa { get; set; }
        
        public Nullable<int> filial { get; set; }
        
        public Nullable<int> unidade { get; set; }
        
        public Nullable<int> diferenciadornumero { get; set; }
        
        public Nullable<int> serie { get; set; }
        
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }
        
        public Nullable<DateTime> dtemissao { get; set; }
        
        public Nullable<int> numerosequencia { get; set; }
        
        /// <summary>
        /// chaveacesso is capped at 44 characters, and shorter values also pass because
        /// StringLength sets no minimum here.
        /// </summary>
        [StringLength(44, ErrorMessage="O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }
        
        [Required(ErrorMessage = "O campo finalidadexml não foi definido.")]
        public int finalidadexml { get; set; }
        
        public Nullable<DateTime> dtgeracaodocumento { get; set; }
        
        /// <summary>
        /// The binary and report references are nullable longs, so each file kind may be absent
        /// independently.
        /// </summary>
        public Nullable<long> idarquivobinariopdf { get; set; }
        
        public Nullable<long> idarquivobinarioxml { get; set; }
        
        public Nullable<long> idrelatorio { get; set; }
        
        public Nullable<long> idrelatorio_upload { get; set; }
        
        public string parametro { get; set; }
        
        public string nomearquivopdf { get; set; }
        
        public string nomearquivoxml { get; set; }
        
        /// <summary>
        /// agruparpdf is nullable here but a required int in preexportacaoarquivo.
        /// </summary>
        public Nullable<int> agruparpdf { get; set; }
        
        public string observacao { get; set; }
        
        [Required(ErrorMessage = "O campo emissaoeletronica não foi definido.")]
        public int emissaoeletronica { get; set; }
        
        public string nomearquivotext { get; set; }
        
        public Nullable<long> idarquivobinariotext { get; set; }
        
        /// <summary>
        /// tipoarmazenamento is a non-nullable int with no Required, so an unset value is stored as
        /// 0.
        /// </summary>
        public int tipoarmazenamento { get; set; }
    }
}
