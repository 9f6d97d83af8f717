using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Maps manutencao.xmlemissaonotafiscalentrada. sequencia is not database-generated, so the
    /// caller assigns a unique value before insert. [Required] never fails on codigousuario,
    /// situacaoemissao, situacaoexcluir or dtinc, since those value types cannot be null. An unset
    /// dtinc is therefore DateTime.MinValue and an unset situation is 0. chaveacesso rejects null
    /// or empty and allows at most 44 characters. The origin document members are all nullable, so
    /// a row may carry none, some or all of them. numerodocumentoorigem is long? while the rest are
    /// int?.
    /// </summary>
    [Table("xmlemissaonotafiscalentrada", Schema = "manutencao")]
    public class xmlemissaonotafiscalentrada
    {
        /// <summary>
        /// Sequencia não pode ser Null.
        /// </summary>
        [Key, Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }

        /// <summary>
        /// ChaveAcesso não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo chaveacesso não foi definido.")]
        [StringLength(44, ErrorMessage = "O tamanho máximo são 44 caracteres.")]
        public string chaveacesso { get; set; }

        /// <summary>
        /// CodigoUsuario não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo codigousuario não foi definido.")]
        public int codigousuario { get; set; }

        /// <summary>
        /// SituacaoEmissao não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo situacaoemissao não foi definido.")]
        public int situacaoemissao { get; set; }

        /// <summary>
        /// SituacaoExcluir não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo situacaoexcluir não foi definido.")]
        public int situacaoexcluir { get; set; }

        /// <summary>
        /// Mensagem pode ser Null.
        /// </summary>
        public string mensagem { get; set; }

        /// <summary>
        /// TipoDocumento pode ser Null.
        /// </summary>
        public int? tipodocumento { get; set; }

        /// <summary>
        /// GrupoDocumentoOrigem pode ser Null.
        /// </summary>
        public int? grupodocumentoorigem { get; set; }

        /// <summary>
        /// EmpresaDocumentoOrigem pode ser Null.
        /// </summary>
        public int? empresadocumentoorigem { get; set; }

        /// <summary>
        /// FilialDocumentoOrigem pode ser Null.
        /// </summary>
        public int? filialdocumentoorigem { get; set; }

        /// <summary>
        /// UnidadeDocumentoOrigem pode ser Null.
        /// </summary>
        public int? unidadedocumentoorigem { get; set; }

        /// <summary>
        /// DiferenciadorNumeroDocumentoOrigem pode ser Null.
        /// </summary>
        public int? diferenciadornumerodocumentoorigem { get; set; }

        /// <summary>
        /// SerieDocumentoOrigem pode ser Null.
        /// </summary>
        public int? seriedocumentoorigem { get; set; }

        /// <summary>
        /// NumeroDocumentoOrigem pode ser Null.
        /// </summary>
        public long? numerodocumentoorigem { get; set; }

        /// <summary>
        /// DtInc não pode ser Null.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        /// <summary>
        /// DtAlt pode ser Null.
        /// </summary>
        public DateTime? dtalt { get; set; }

    }
}
