/*
 * Maps a row of the manifestoeletronico_parametro table in the ixlanor schema, the only class in
 * this set outside public. Its key is a single long id rather than a composite key. grupo,
 * empresa, filial and unidade are ordinary required columns, so the key does not stop several rows
 * from sharing the same four values. Most remaining members are int flags or counts with no range
 * attribute, so any int value passes validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("manifestoeletronico_parametro", Schema = "ixlanor")]
    public class manifestoeletronico_parametro
    {
        /// <summary>
        /// The database does not generate id, so the caller must assign a unique long before
        /// insert.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }

        /// <summary>
        /// Required on these four ints never fails, because an int cannot be null, so leaving one
        /// unset stores 0.
        /// </summary>
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }

        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int? seriepadrao { get; set; }

        public int? diferenciadornumeropadrao { get; set; }

        /// <summary>
        /// filtrodata and intervalodias are nullable, so null here is distinct from 0, unlike the
        /// required flags below.
        /// </summary>
        public int? filtrodata { get; set; }

        public int? intervalodias { get; set; }

        [Required(ErrorMessage = "O campo emitirdocumentoeletronico não foi definido.")]
        public int emitirdocumentoeletronico { get; set; }

        [Required(ErrorMessage = "O campo contingenciadocumentoeletronico não foi definido.")]
        public int contingenciadocumentoeletronico { get; set; }

        public int? enviarxmlaposautorizacao { get; set; }

        [Required(ErrorMessage = "O campo enviarpdfaposautorizacao não foi definido.")]
        public int enviarpdfaposautorizacao { get; set; }

        /// <summary>
        /// Both batch sizes are nullable and have no attribute bounds, so null, 0 and negative
        /// values all pass validation.
        /// </summary>
        public int? quantidadedocumentosloteemissaonormal { get; set; }

        public int? quantidadedocumentosloteemissaocontingencia { get; set; }

        [Required(ErrorMessage = "O campo encerrarsetiveranterioremaberto não foi definido.")]
        public int encerrarsetiveranterioremaberto { get; set; }

        [Required(ErrorMessage = "O campo tipoemailenvio não foi definido.")]
        public int tipoemailenvio { get; set; }

        [Required(ErrorMessage = "O campo enviarcopiaemailremetente não foi definido.")]
        public int enviarcopiaemailremetente { get; set; }

        [Required(ErrorMessage = "O campo encerrarautomaticamentemdfe não foi definido.")]
        public int encerrarautomaticamentemdfe { get; set; }

        [Required(ErrorMessage = "O campo pesquisarconhecimento não foi definido.")]
        public int pesquisarconhecimento { get; set; }

        [Required(ErrorMessage = "O campo pesquisarrecibo não foi definido.")]
        public int pesquisarrecibo { get; set; }

        [Required(ErrorMessage = "O campo pesquisarnotafiscalservico não foi definido.")]
        public int pesquisarnotafiscalservico { get; set; }

        [Required(ErrorMessage = "O campo pesquisarredespacho não foi definido.")]
        public int pesquisarredespacho { get; set; }

        [Required(ErrorMessage = "O campo pesquisarcrt não foi definido.")]
        public int pesquisarcrt { get; set; }

        [Required(ErrorMessage = "O campo pesquisarcoleta não foi definido.")]
        public int pesquisarcoleta { get; set; }

        [Required(ErrorMessage = "O campo pesquisarnotafiscalsaida não foi definido.")]
        public int pesquisarnotafiscalsaida { get; set; }

        [Required(ErrorMessage = "O campo pesquisarnotafiscalcliente não foi definido.")]
        public int pesquisarnotafiscalcliente { get; set; }

        public int? documentoeletronicoeventoencerramento { get; set; }

        public int? documentoeletronicoeventocancelamento { get; set; }

        public int? documentoeletronicoeventoinclusaomotorista { get; set; }

        /// <summary>
        /// Up to 255 characters are allowed, and null passes because the column is not Required.
        /// </summary>
        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string nomeformulario { get; set; }

        public int? autorformulario { get; set; }

        /// <summary>
        /// numeroinicial and numerofinal are separate nullable ints. No attribute relates them, so
        /// an initial value above the final one still passes validation.
        /// </summary>
        public int? numeroinicial { get; set; }

        public int? numerofinal { get; set; }
    }
}
