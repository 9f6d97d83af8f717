/*
 * Maps rows of the public.pneu table to objects through data annotations, so both the
 * object-relational mapper and the annotations validator take their rules from the attributes. A
 * row is identified by the three-part key grupo, empresa, numerofogo, and the application must
 * supply all three because the database generates none of them. Every other member is a required
 * scalar, a length-limited string or a nullable value that may stay unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table pneu in the database.
    ///</summary>
    [Table("pneu",Schema="public")]
    public class pneu
    {
        
        /// <summary>
        /// Column Order 0 puts grupo first in the composite key. Wherever key values are passed by
        /// position, the order must be grupo, then empresa, then numerofogo.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
        
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string numerofogo { get; set; }
        
        /// <summary>
        /// dtinc and dtalt are nullable and nothing in this class fills them, so callers must set
        /// them on insert and on update.
        /// </summary>
        public Nullable<DateTime> dtinc { get; set; }
        
        public Nullable<DateTime> dtalt { get; set; }
        
        /// <summary>
        /// An int can never be null, so Required accepts every value here, including the default 0.
        /// The same holds for each required int below.
        /// </summary>
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }
        
        /// <summary>
        /// On a string, Required by default rejects null, empty and whitespace-only text, and
        /// StringLength caps the length. A valid value therefore has 1 to 8 characters, not all of
        /// them blank.
        /// </summary>
        [Required(ErrorMessage = "O campo modelopneu não foi definido.")]
        [StringLength(8, ErrorMessage="O tamanho máximo são 8 caracteres.")]
        public string modelopneu { get; set; }
        
        [Required(ErrorMessage = "O campo medidapneu não foi definido.")]
        [StringLength(12, ErrorMessage="O tamanho máximo são 12 caracteres.")]
        public string medidapneu { get; set; }
        
        /// <summary>
        /// On the optional strings, StringLength accepts null and checks only the length of a value
        /// that is present.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string numeroserie { get; set; }
        
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string numerochip { get; set; }
        
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string fornecedor { get; set; }
        
        public Nullable<DateTime> dtemissaonotafiscal { get; set; }
        
        public Nullable<int> serienotafiscal { get; set; }
        
        public Nullable<int> numeronotafiscal { get; set; }
        
        public Nullable<decimal> valorcompra { get; set; }
        
        [Required(ErrorMessage = "O campo situacaopneu não foi definido.")]
        public int situacaopneu { get; set; }
        
        [Required(ErrorMessage = "O campo estadopneu não foi definido.")]
        public int estadopneu { get; set; }
        
        [StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }
        
        [StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string tipoveiculo { get; set; }
        
        public Nullable<int> numeroeixo { get; set; }
        
        public Nullable<int> posicao { get; set; }
        
        [StringLength(8, ErrorMessage="O tamanho máximo são 8 caracteres.")]
        public string descricaoposicao { get; set; }
        
        public Nullable<int> quantidadereformas { get; set; }
        
        public Nullable<int> tiposucateamentopneu { get; set; }
        
        public Nullable<DateTime> dtsucateamento { get; set; }
        
        public Nullable<decimal> quantidademilimetrosresiduaissucateamento { get; set; }
        
        public Nullable<int> totalmarcacaorodada { get; set; }
        
        public Nullable<int> totalmarcacaorodadabandaoriginal { get; set; }
        
        public Nullable<int> totalmarcacaorodadareformas { get; set; }
        
        public Nullable<int> semconserto { get; set; }
        
        /// <summary>
        /// observacao has no StringLength, so validation does not limit its length.
        /// </summary>
        public string observacao { get; set; }
        
        /// <summary>
        /// empresalocado, filiallocado and unidadelocado are each required ints. Like filial, any
        /// value including 0 passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo empresalocado não foi definido.")]
        public int empresalocado { get; set; }
        
        [Required(ErrorMessage = "O campo filiallocado não foi definido.")]
        public int filiallocado { get; set; }
        
        [Required(ErrorMessage = "O campo unidadelocado não foi definido.")]
        public int unidadelocado { get; set; }
        
        public Nullable<decimal> quantidademilimetroscadastramento { get; set; }
        
        public Nullable<int> sequenciaitemnotafiscal { get; set; }
        
        public Nullable<DateTime> dtmovimentoretroativo { get; set; }
        
        public string dot { get; set; }
        
        public Nullable<int> semanafabricacao { get; set; }
        
        public Nullable<int> anofabricacao { get; set; }
        
        public Nullable<int> mesfabricacao { get; set; }
        
        /// <summary>
        /// The destination fields from here through dttransferencia are all optional, and this
        /// class does not require them to be filled together.
        /// </summary>
        public Nullable<int> grupodestinotransferencia { get; set; }
        
        public Nullable<int> empresadestinotransferencia { get; set; }
        
        public Nullable<int> filialdestinotransferencia { get; set; }
        
        public Nullable<int> empresadestinolocadotransferencia { get; set; }
        
        public Nullable<int> filialdestinolocadotransferencia { get; set; }
        
        public Nullable<int> unidadedestinolocadotransferencia { get; set; }
        
        /// <summary>
        /// pneudestinotransferencia has the same 15-character cap as numerofogo, so a value in one
        /// fits the other.
        /// </summary>
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string pneudestinotransferencia { get; set; }
        
        public Nullable<DateTime> dttransferencia { get; set; }
        
        public Nullable<int> tipobandapneu { get; set; }
        
        public Nullable<int> tipodesenhopneu { get; set; }
    }
}
