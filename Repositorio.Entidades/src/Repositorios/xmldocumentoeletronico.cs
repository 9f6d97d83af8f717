/*
 * Maps the manutencao.xmldocumentoeletronico table, one row per imported document keyed by
 * sequencia. The row ties the document to grupo, empresa and filial and identifies it by modelo
 * and chaveacesso. It keeps the XML text and, optionally, the cancellation XML.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// XML de documento eletrônico (CT-e, MDF-e, NF-e) emitido por terceiro e importado, com o seu cancelamento.
    /// </summary>
    [Table("xmldocumentoeletronico", Schema = "manutencao")]
    public class xmldocumentoeletronico
    {
        /// <summary>
        /// Database generation is turned off for this single long key, so the application must
        /// assign sequencia before inserting. If it is left at 0, two new rows would clash.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }

        /// <summary>Modelo do documento: 55 NF-e, 57 CT-e, 58 MDF-e.</summary>
        [Required(ErrorMessage = "O campo modelo não foi definido.")]
        public int modelo { get; set; }

        /// <summary>
        /// chaveacesso is required and limited to 44 characters by validation; no uniqueness is
        /// declared on it here.
        /// </summary>
        [Required(ErrorMessage = "O campo chaveacesso não foi definido.")]
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoemissor { get; set; }

        [StringLength(10, ErrorMessage = "O tamanho máximo são 10 caracteres.")]
        public string versaolayout { get; set; }

        /// <summary>Origem da importação (11: MultiCTe).</summary>
        [Required(ErrorMessage = "O campo origem não foi definido.")]
        public int origem { get; set; }

        /// <summary>1 autorizado, 2 cancelado.</summary>
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }

        /// <summary>
        /// Both XML columns have no length limit and may be null.
        /// </summary>
        public string xml { get; set; }

        public string xmlcancelamento { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }
    }
}
