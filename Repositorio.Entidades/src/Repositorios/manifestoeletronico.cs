/*
 * Maps a row of public.manifestoeletronico, keyed by seven caller-supplied int columns in the
 * order grupo, empresa, filial, unidade, diferenciadornumero, serie, numero. Rows of
 * manifestoeletronico_composicao carry the same seven columns followed by sequencia. No navigation
 * property or foreign key is declared, so any join between the two must be written on those
 * columns. The class has no methods: its annotations define the key, the required flags and the
 * text length limits that validation checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("manifestoeletronico", Schema = "public")]
    public class manifestoeletronico
    {
        /// <summary>
        /// Column Order 0 to 6 sets each column's position in the composite key. With None the
        /// database never generates these values, so an insert that leaves them unset uses 0 for
        /// each.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadornumero { get; set; }

        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int serie { get; set; }

        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int numero { get; set; }

        public DateTime? dtemissao { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int? codigousuario { get; set; }

        public int? semaforo { get; set; }

        public int? usuarioemissor { get; set; }

        /// <summary>
        /// Two characters at most, and longer values fail StringLength validation with the message
        /// given.
        /// </summary>
        [StringLength(2, ErrorMessage = "O tamanho máximo são 2 caracteres.")]
        public string ufemissormdfe { get; set; }

        public int? ambienteemissaomdfe { get; set; }

        public int? contingenciamdfe { get; set; }

        /// <summary>
        /// Required cannot reject an int, so a row built without setting situacaomdfe carries 0.
        /// The same holds for tipoemitentemdfe, modalidadetransporte, tipoinclusao and
        /// encerrarautomaticamente.
        /// </summary>
        [Required(ErrorMessage = "O campo situacaomdfe não foi definido.")]
        public int situacaomdfe { get; set; }

        /// <summary>
        /// The limit of 44 is an upper bound only, so shorter and null values still pass.
        /// </summary>
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacessomdfe { get; set; }

        /// <summary>
        /// This is a long rather than an int, so values above 2,147,483,647 fit.
        /// </summary>
        public long? numeroprotocolomdfe { get; set; }

        public int? damdfeimpressa { get; set; }

        public DateTime? dtcancelamento { get; set; }

        public DateTime? dtencerramento { get; set; }

        [Required(ErrorMessage = "O campo tipoemitentemdfe não foi definido.")]
        public int tipoemitentemdfe { get; set; }

        public int? tipodocumento { get; set; }

        public int? codigonumerico { get; set; }

        [Required(ErrorMessage = "O campo modalidadetransporte não foi definido.")]
        public int modalidadetransporte { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paiscarregamento { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string ufcarregamento { get; set; }

        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string cidadecarregamento { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string paisdescarregamento { get; set; }

        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string ufdescarregamento { get; set; }

        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string cidadedescarregamento { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string numerociot { get; set; }

        /// <summary>
        /// veiculo has no length limit, unlike cnpjcpfcodigoveiculo below, so validation accepts
        /// text of any length.
        /// </summary>
        public string veiculo { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoveiculo { get; set; }

        public int? vinculocnpjcpfcodigo { get; set; }

        /// <summary>
        /// carreta1 to carreta3 share the 7-character limit and each is optional.
        /// </summary>
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta1 { get; set; }

        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta2 { get; set; }

        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string carreta3 { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string motorista { get; set; }

        public int? vinculomotorista { get; set; }

        /// <summary>
        /// These seven nullable columns follow the key layout of this table, with
        /// tipodocumentoorigem in the place of grupo. No relation is declared, so nothing in this
        /// class ties them to another row.
        /// </summary>
        public int? tipodocumentoorigem { get; set; }

        public int? empresadocumentoorigem { get; set; }

        public int? filialdocumentoorigem { get; set; }

        public int? unidadedocumentoorigem { get; set; }

        public int? diferenciadornumerodocumentoorigem { get; set; }

        public int? seriedocumentoorigem { get; set; }

        public int? numerodocumentoorigem { get; set; }

        public long? numerolotemdfe { get; set; }

        public int? usuariolotemdfe { get; set; }

        /// <summary>
        /// There is no StringLength here, so validation accepts text of any length.
        /// </summary>
        public string observacaomovimentacoes { get; set; }

        [Required(ErrorMessage = "O campo tipoinclusao não foi definido.")]
        public int tipoinclusao { get; set; }

        [Required(ErrorMessage = "O campo encerrarautomaticamente não foi definido.")]
        public int encerrarautomaticamente { get; set; }
    }
}
