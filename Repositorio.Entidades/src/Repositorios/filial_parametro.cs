/*
 * Maps public.filial_parametro, which holds one set of settings per filial and tipodocumento. The
 * first three key parts repeat the filial key, and the fourth separates rows by document type.
 * Most settings are int fields, several of them non-nullable and marked Required. They sit
 * alongside free-text observation strings with no length limit and two product-code strings capped
 * by StringLength.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filial_parametro", Schema = "public")]
    public class filial_parametro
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
        /// Key part 3 of 4. Two rows for the same filial differ only here, for example (1, 1, 1,
        /// 55) and (1, 1, 1, 57).
        /// </summary>
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipodocumento
        { get; set; }


        public DateTime? dtinc
        { get; set; }


        public DateTime? dtalt
        { get; set; }


        public int? utilizarobservacao1
        { get; set; }


        /// <summary>
        /// Has no StringLength, so validation sets no upper bound on this text.
        /// </summary>
        public string observacao1
        { get; set; }


        public string observacao2
        { get; set; }


        [Required(ErrorMessage = "O campo jogarobservacaopadraoautomatica não foi definido.")]
        public int jogarobservacaopadraoautomatica
        { get; set; }


        /// <summary>
        /// Capped at 22 characters, while the crossdocking code below is capped at 20; null passes
        /// both.
        /// </summary>
        [StringLength(22, ErrorMessage = "O tamanho máximo são 22 caracteres.")]
        public string codigoprodutowmscontainer
        { get; set; }


        public string observacaovalormercadoriaefeitoseguro
        { get; set; }


        [Required(ErrorMessage = "O campo considerarcreditosstapuracao não foi definido.")]
        public int considerarcreditosstapuracao
        { get; set; }


        [Required(ErrorMessage = "O campo considerardebitosstapuracao não foi definido.")]
        public int considerardebitosstapuracao
        { get; set; }


        public string observacaoicms
        { get; set; }


        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string codigoprodutowmscrossdocking
        { get; set; }


        public int? emitirmanifestacaodestinatario
        { get; set; }


        public int? quantidadedocumentoslotemanifestacaodestinatario
        { get; set; }


        [Required(ErrorMessage = "O campo buscardocumentos não foi definido.")]
        public int buscardocumentos
        { get; set; }


        [Required(ErrorMessage = "O campo considerarcreditosdfapuracao não foi definido.")]
        public int considerarcreditosdfapuracao
        { get; set; }


        /// <summary>
        /// Declared short, unlike the other int flags, so it cannot hold values outside -32768 to
        /// 32767.
        /// </summary>
        [Required(ErrorMessage = "O campo indicadorconsultanfe não foi definido.")]
        public short indicadorconsultanfe
        { get; set; }


        public string chavecomunicacaonfse
        { get; set; }


        [Required(ErrorMessage = "O campo manifestacaodestinatarioautomatico não foi definido.")]
        public int manifestacaodestinatarioautomatico
        { get; set; }


        /// <summary>
        /// Not marked Required but non-nullable, so it cannot hold null and defaults to 0 on a new
        /// object.
        /// </summary>
        public int notafiscalentradaautomatico
        { get; set; }


        public int? notafiscalentradaautomaticousuarioemissor
        { get; set; }
    }
}
