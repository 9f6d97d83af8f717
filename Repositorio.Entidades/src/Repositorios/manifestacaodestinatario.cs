/*
 * Maps manifestacaodestinatario in schema public, one row per document identified by tipodocumento
 * and chaveacesso. A row holds issuer data, an event block (code, sequence, description, date) and
 * the details of a linked document. It also keeps flags and a counter for the XML download.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("manifestacaodestinatario", Schema="public")]
    public class manifestacaodestinatario
    {
    
        /// <summary>
        /// The key is assigned by the caller; the database generates no value.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
    
        [Required(ErrorMessage="O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }
    
        /// <summary>
        /// On strings, Required rejects null, empty and whitespace-only values by default, so
        /// chaveacesso and tiporegistro must hold text. tiporegistro is also capped at 4
        /// characters.
        /// </summary>
        [Required(ErrorMessage="O campo chaveacesso não foi definido.")]
        public string chaveacesso { get; set; }
    
        [Required(ErrorMessage="O campo tiporegistro não foi definido.")]
        [StringLength(4, ErrorMessage="O tamanho máximo são 4 caracteres.")]
        public string tiporegistro { get; set; }
    
        /// <summary>
        /// serie and numero are strings here, while the linked-document fields
        /// seriedocumentovinculado and numerodocumentovinculado are ints.
        /// </summary>
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string serie { get; set; }
    
        public string numero { get; set; }
    
        [Required(ErrorMessage="O campo grupo não foi definido.")]
        public int grupo { get; set; }
    
        [Required(ErrorMessage="O campo empresa não foi definido.")]
        public int empresa { get; set; }
    
        [Required(ErrorMessage="O campo filial não foi definido.")]
        public int filial { get; set; }
    
        [Required(ErrorMessage="O campo unidade não foi definido.")]
        public int unidade { get; set; }
    
        public string nsu { get; set; }
    
        /// <summary>
        /// Validation caps the issuer fields at 20, 60 and 15 characters in that order.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissor { get; set; }
    
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string razaosocialemissor { get; set; }
    
        [StringLength(15, ErrorMessage="O tamanho máximo são 15 caracteres.")]
        public string inscricaoestadualemissor { get; set; }
    
        public Nullable<System.DateTime> dtemissao { get; set; }
    
        /// <summary>
        /// Required int fields such as operacao and situacao can't be null, so the check never
        /// fails and a value that was never set is stored as 0.
        /// </summary>
        [Required(ErrorMessage="O campo operacao não foi definido.")]
        public int operacao { get; set; }
    
        public Nullable<decimal> valor { get; set; }
    
        /// <summary>
        /// Validation allows at most 28 characters.
        /// </summary>
        [StringLength(28, ErrorMessage="O tamanho máximo são 28 caracteres.")]
        public string digestvaluesefaz { get; set; }
    
        public Nullable<System.DateTime> dtautorizacao { get; set; }
    
        [Required(ErrorMessage="O campo situacao não foi definido.")]
        public int situacao { get; set; }
    
        public Nullable<int> situacaoconfirmacaodestinatario { get; set; }
    
        public Nullable<System.DateTime> dtevento { get; set; }
    
        public Nullable<int> codigoevento { get; set; }
    
        public Nullable<int> sequencialevento { get; set; }
    
        /// <summary>
        /// descricaoevento is capped at 60 characters. correcaoconsiderar below has no limit.
        /// </summary>
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string descricaoevento { get; set; }
    
        public string correcaoconsiderar { get; set; }
    
        /// <summary>
        /// The linked-document fields are all nullable, and only this issuer value is
        /// length-checked, at 20 characters.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigodocumentovinculado { get; set; }
    
        public Nullable<System.DateTime> dtemissaodocumentovinculado { get; set; }
    
        public Nullable<int> seriedocumentovinculado { get; set; }
    
        public Nullable<int> numerodocumentovinculado { get; set; }
    
        public Nullable<System.DateTime> dtinc { get; set; }
    
        public Nullable<System.DateTime> dtalt { get; set; }
    
        public Nullable<int> codigousuario { get; set; }
    
        public Nullable<int> usuariomark { get; set; }
    
        public Nullable<int> ambienteemissao { get; set; }
    
        public Nullable<int> tipodocumentoorigem { get; set; }
    
        /// <summary>
        /// The last four fields are Required ints, so each always has a value.
        /// qtdtentativadownloadxml starts at 0 on a new instance, and the entity itself never
        /// increments it.
        /// </summary>
        [Required(ErrorMessage="O campo tipoinclusao não foi definido.")]
        public int tipoinclusao { get; set; }
    
        [Required(ErrorMessage="O campo gerarnotafiscalentradaautomatica não foi definido.")]
        public int gerarnotafiscalentradaautomatica { get; set; }
    
        [Required(ErrorMessage="O campo efetuadordownloadxml não foi definido.")]
        public int efetuadordownloadxml { get; set; }
    
        [Required(ErrorMessage="O campo qtdtentativadownloadxml não foi definido.")]
        public int qtdtentativadownloadxml { get; set; }

		
    }
}
