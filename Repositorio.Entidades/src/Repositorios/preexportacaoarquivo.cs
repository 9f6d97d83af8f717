/*
 * Maps the preexportacaoarquivo table in the arquivo schema, keyed by a long id that the
 * application supplies. Each row holds document identifiers, email settings, an export directory,
 * FTP settings and download counters. Most flags are required ints and most addressing members are
 * optional strings. Rows of preexportacaoarquivo_composicao point back to this id through
 * idpreexportacaoarquivo.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table preexportacaoarquivo in the database.
    ///</summary>
    [Table("preexportacaoarquivo",Schema="arquivo")]
    public class preexportacaoarquivo
    {
        
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        
        /// <summary>
        /// dtinc is required and non-nullable, so an unset value holds DateTime.MinValue and still
        /// passes.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        
        public Nullable<DateTime> dtalt { get; set; }
        
        public Nullable<int> usuarioinclusao { get; set; }
        
        public Nullable<int> tipodocumento { get; set; }
        
        /// <summary>
        /// Here grupo, empresa, filial and unidade are all nullable, unlike the required ones in
        /// pre_notafiscalsimples.
        /// </summary>
        public Nullable<int> grupo { get; set; }
        
        public Nullable<int> empresa { get; set; }
        
        public Nullable<int> filial { get; set; }
        
        public Nullable<int> unidade { get; set; }
        
        /// <summary>
        /// cnpjcpfcodigo has the same 20-character cap as cnpjcpfcodigo in
        /// preexportacaoarquivo_composicao.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }
        
        public Nullable<DateTime> dtemissao { get; set; }
        
        public Nullable<int> diferenciadornumero { get; set; }
        
        public Nullable<int> serie { get; set; }
        
        public Nullable<int> numerosequencia { get; set; }
        
        [Required(ErrorMessage = "O campo tipoenvio não foi definido.")]
        public int tipoenvio { get; set; }
        
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        
        public string descricao { get; set; }
        
        /// <summary>
        /// emaildestinatario, emailcopia and emailcopiaoculta have no length cap or format check.
        /// Only emailretorno is capped, at 80 characters.
        /// </summary>
        public string emaildestinatario { get; set; }
        
        [StringLength(80, ErrorMessage="O tamanho máximo são 80 caracteres.")]
        public string emailretorno { get; set; }
        
        public string emailassunto { get; set; }
        
        public string emailconteudo { get; set; }
        
        /// <summary>
        /// The required int flags in this class, such as emailtipo, ftptipoconexao, enviok,
        /// compactar, agruparpdf and enviarurl, accept any int value, including 0.
        /// </summary>
        [Required(ErrorMessage = "O campo emailtipo não foi definido.")]
        public int emailtipo { get; set; }
        
        public string emailcopiaoculta { get; set; }
        
        public string emailcopia { get; set; }
        
        [Required(ErrorMessage = "O campo emailfinalidadeenvio não foi definido.")]
        public int emailfinalidadeenvio { get; set; }
        
        public string diretorioexportacao { get; set; }
        
        public string ftpservidor { get; set; }
        
        public string ftpcaminhopasta { get; set; }
        
        /// <summary>
        /// ftpporta is stored as a string, so validation does not check it as a number.
        /// </summary>
        public string ftpporta { get; set; }
        
        [Required(ErrorMessage = "O campo ftptipoconexao não foi definido.")]
        public int ftptipoconexao { get; set; }
        
        public string ftpusuario { get; set; }
        
        public string ftpsenha { get; set; }
        
        [Required(ErrorMessage = "O campo enviok não foi definido.")]
        public int enviok { get; set; }
        
        [Required(ErrorMessage = "O campo obrigatorioanexoemail não foi definido.")]
        public int obrigatorioanexoemail { get; set; }
        
        public string identificadordownload { get; set; }
        
        [Required(ErrorMessage = "O campo compactar não foi definido.")]
        public int compactar { get; set; }
        
        [Required(ErrorMessage = "O campo agruparpdf não foi definido.")]
        public int agruparpdf { get; set; }
        
        [Required(ErrorMessage = "O campo enviarurl não foi definido.")]
        public int enviarurl { get; set; }
        
        public Nullable<long> idexportacaoarquivo { get; set; }
        
        /// <summary>
        /// numerodownload is a required int that starts at 0 unless set. Nothing in this class
        /// increments it or updates dtprimeirodownload or dtultimodownload.
        /// </summary>
        [Required(ErrorMessage = "O campo numerodownload não foi definido.")]
        public int numerodownload { get; set; }
        
        public Nullable<DateTime> dtultimodownload { get; set; }
        
        public Nullable<DateTime> dtprimeirodownload { get; set; }
    }
}
