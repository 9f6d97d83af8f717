/*
 * Maps public.notafiscalsimples, the header that calculaValoresSemDesconto in
 * notafiscalsimples_item fills from a pre_notafiscalsimples. buscaSequencia repeats its six key
 * parts in each notafiscalsimples_item. Nullable columns may stay empty, while the required ones
 * always carry a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table notafiscalsimples in the database.
    ///</summary>
    [Table("notafiscalsimples", Schema = "public")]
    public class notafiscalsimples
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadorsequencia { get; set; }

        /// <summary>
        /// calculaValoresSemDesconto copies every key part except sequencia, so sequencia must be
        /// set on the header before buscaSequencia copies it into the items.
        /// </summary>
        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        /// <summary>
        /// Holds the id of the pre_notafiscalsimples this header was built from, set by
        /// calculaValoresSemDesconto.
        /// </summary>
        public Nullable<long> idprenota { get; set; }

        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string fornecedor { get; set; }

        public Nullable<int> numero { get; set; }

        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string motorista { get; set; }

        [Required(ErrorMessage = "O campo dtemissao não foi definido.")]
        public DateTime dtemissao { get; set; }

        [Required(ErrorMessage = "O campo dtentrada não foi definido.")]
        public DateTime dtentrada { get; set; }

        /// <summary>
        /// calculaValoresSemDesconto sets dtinc to DateTime.Now, the machine's local time, instead
        /// of taking it from the pre-note.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        [Required(ErrorMessage = "O campo codigousuario não foi definido.")]
        public int codigousuario { get; set; }

        [Required(ErrorMessage = "O campo semaforo não foi definido.")]
        public int semaforo { get; set; }

        public Nullable<int> marcador { get; set; }

        public Nullable<int> marcadoranterior { get; set; }

        public Nullable<int> kmpercorrido { get; set; }

        public Nullable<decimal> mediaconsumo { get; set; }

        public Nullable<decimal> quantidadetotalcombustivel { get; set; }

        public Nullable<int> moedautilizada { get; set; }

        /// <summary>
        /// valordolar comes from the caller's pValorDolar argument, not from the pre-note.
        /// </summary>
        public Nullable<decimal> valordolar { get; set; }

        public Nullable<decimal> valortotal { get; set; }

        /// <summary>
        /// When the header is built without a discount, valordesconto is 0 and valorapagar equals
        /// valortotal; for example, a valortotal of 1550.60 gives a valorapagar of 1550.60.
        /// </summary>
        public Nullable<decimal> valordesconto { get; set; }

        public Nullable<decimal> valorapagar { get; set; }

        public Nullable<int> condicaopagamento { get; set; }

        public Nullable<int> formapagamento { get; set; }

        public Nullable<DateTime> dtvencimento { get; set; }
    }
}
