using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// One row per filial, keyed by (grupo, empresa, filial) in this Order; values are never
    /// generated, so the caller supplies all three.
    /// </summary>
    [Table("filial_configuracao", Schema = "public")]
    public class filial_configuracao
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo
        { get; set; }


        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa
        { get; set; }


        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial
        { get; set; }


        /// <summary>
        /// dtinc and dtalt are nullable here, so nothing in this type forces them to be filled on
        /// insert or update.
        /// </summary>
        public DateTime? dtinc
        { get; set; }


        public DateTime? dtalt
        { get; set; }


        /// <summary>
        /// Required on a non-nullable int cannot reject anything, since the value is never null;
        /// every Required int below behaves the same, and an unset field is stored as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo qualificacaopessoajuridica não foi definido.")]
        public int qualificacaopessoajuridica
        { get; set; }


        [Required(ErrorMessage = "O campo formatotributacao não foi definido.")]
        public int formatotributacao
        { get; set; }


        [Required(ErrorMessage = "O campo apuracaoirpjcsll não foi definido.")]
        public int apuracaoirpjcsll
        { get; set; }


        [Required(ErrorMessage = "O campo opcaofiscal não foi definido.")]
        public int opcaofiscal
        { get; set; }


        public decimal? perccreditopresumidoicms
        { get; set; }


        [Required(ErrorMessage = "O campo calcularcreditopresumido não foi definido.")]
        public int calcularcreditopresumido
        { get; set; }


        /// <summary>
        /// Strings with no StringLength, like this one, get no length check from validation.
        /// </summary>
        public string observacaocreditopresumido
        { get; set; }


        /// <summary>
        /// StringLength only bounds the maximum here, so an empty string passes, and null passes
        /// too because the field is not Required.
        /// </summary>
        [StringLength(11, ErrorMessage = "O tamanho máximo são 11 caracteres.")]
        public string numeronire
        { get; set; }


        [Required(ErrorMessage = "O campo indicadorsituacaoespecial não foi definido.")]
        public int indicadorsituacaoespecial
        { get; set; }


        public int? numerolivro
        { get; set; }


        public DateTime? dtarquivamentoatosconstutivos
        { get; set; }


        public DateTime? dtarquivamentoatoconversaosociedade
        { get; set; }


        [StringLength(14, ErrorMessage = "O tamanho máximo são 14 caracteres.")]
        public string inscricaoinss
        { get; set; }


        [StringLength(11, ErrorMessage = "O tamanho máximo são 11 caracteres.")]
        public string numeropis
        { get; set; }


        [StringLength(9, ErrorMessage = "O tamanho máximo são 9 caracteres.")]
        public string inscricaosuframa
        { get; set; }


        [Required(ErrorMessage = "O campo indicadorescrituracao não foi definido.")]
        public int indicadorescrituracao
        { get; set; }


        [Required(ErrorMessage = "O campo codigofinalidadearquivo não foi definido.")]
        public int codigofinalidadearquivo
        { get; set; }


        [StringLength(80, ErrorMessage = "O tamanho máximo são 80 caracteres.")]
        public string naturezalivro
        { get; set; }


        public int? atividadeeconomica
        { get; set; }


        public int? diferenciadornumeronsupadrao
        { get; set; }


        public long? numeroinicialnsu
        { get; set; }


        [Required(ErrorMessage = "O campo receberxmldocumentoeletronico não foi definido.")]
        public int receberxmldocumentoeletronico
        { get; set; }


        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string nomecontaemailreceberxml
        { get; set; }


        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string senhacontaemailreceberxml
        { get; set; }


        [Required(ErrorMessage = "O campo utilizarsslreceberxml não foi definido.")]
        public int utilizarsslreceberxml
        { get; set; }


        /// <summary>
        /// portapop3receberxml is a non-nullable int, so an unset port is saved as 0 rather than
        /// null.
        /// </summary>
        [Required(ErrorMessage = "O campo portapop3receberxml não foi definido.")]
        public int portapop3receberxml
        { get; set; }


        [Required(ErrorMessage = "O campo mantercopiacaixaemailreceberxml não foi definido.")]
        public int mantercopiacaixaemailreceberxml
        { get; set; }


        public int? temporecebimentoautomaticoxml
        { get; set; }


        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string servidorpop3receberxml
        { get; set; }


        public string diretorioretornonfse
        { get; set; }


        public int? tipoemitentemdfe
        { get; set; }


        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string contaanaliticacontabilcontribuicaoprevidenciaria
        { get; set; }


        [StringLength(6, ErrorMessage = "O tamanho máximo são 6 caracteres.")]
        public string codigoreceitacontribuicaoprevidenciaria
        { get; set; }


        [StringLength(16, ErrorMessage = "O tamanho máximo são 16 caracteres.")]
        public string fusohorariogreenwichutilizadobrasil
        { get; set; }


        /// <summary>
        /// faixahorarioutc is a TimeSpan?, so it holds a duration rather than a date and time; null
        /// means unset.
        /// </summary>
        public TimeSpan? faixahorarioutc
        { get; set; }


        public int? horarioverao
        { get; set; }


        public int? naturezajuridica
        { get; set; }


        public string ultimonsu
        { get; set; }


        public string ultimonsucte
        { get; set; }


        public DateTime? dtultimaconsultanfedfe4
        { get; set; }


        public string mensagemretornonfedfe4
        { get; set; }
    }
}
