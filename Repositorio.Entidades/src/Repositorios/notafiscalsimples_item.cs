/*
 * Maps public.notafiscalsimples_item, one row per item of a notafiscalsimples, keyed by the
 * header's six key parts plus sequenciaitem. The methods that fill it are in
 * notafiscalsimples_item.Calculos. Almost every data field is nullable, and those methods treat
 * null as not yet set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table notafiscalsimples_item in the database.
    ///</summary>
    [Table("notafiscalsimples_item", Schema = "public")]
    public partial class notafiscalsimples_item
    {

        /// <summary>
        /// The first six key parts mirror notafiscalsimples; buscaSequencia copies them from the
        /// header, which ties each item to it.
        /// </summary>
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

        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        /// <summary>
        /// sequenciaitem is copied from the pre-item, so two pre-items with the same sequenciaitem
        /// under one header give the same key.
        /// </summary>
        [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequenciaitem { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public Nullable<int> produto { get; set; }

        public Nullable<int> grupoproduto { get; set; }

        public Nullable<int> subgrupoproduto { get; set; }

        public Nullable<int> basepara { get; set; }

        public Nullable<int> reduzido { get; set; }

        public Nullable<int> centrocusto { get; set; }

        public Nullable<int> tipocombustivel { get; set; }

        public Nullable<int> bombacombustivel { get; set; }

        public string complementodescricaoproduto { get; set; }

        /// <summary>
        /// Because quantidade, valorunitario, valortotal and valordesconto are decimal?, the ??
        /// fallbacks in the calculation methods can tell an unset value from 0.
        /// </summary>
        public Nullable<decimal> quantidade { get; set; }

        public Nullable<decimal> valorunitario { get; set; }

        public Nullable<decimal> valortotal { get; set; }

        public Nullable<decimal> valordesconto { get; set; }

        public Nullable<int> formapagamento { get; set; }
    }
}
