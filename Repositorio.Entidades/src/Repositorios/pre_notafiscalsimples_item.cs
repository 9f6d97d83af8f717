/*
 * Maps the public.pre_notafiscalsimples_item table, one item row of a note identified by idnota
 * and sequenciaitem. Both key values come from the application. grupo, empresa, filial, unidade,
 * diferenciadorsequencia and dtinc are required, while the product, accounting, fuel and value
 * columns may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table pre_notafiscalsimples_item in the database.
    ///</summary>
    [Table("pre_notafiscalsimples_item", Schema = "public")]
    public class pre_notafiscalsimples_item
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long idnota { get; set; }

        /// <summary>
        /// Items of one note share idnota and differ in sequenciaitem; for idnota 5, items 1 and 2
        /// are separate rows.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequenciaitem { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }

        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }

        [Required(ErrorMessage = "O campo diferenciadorsequencia não foi definido.")]
        public int diferenciadorsequencia { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        /// <summary>
        /// The product and its grupoproduto, subgrupoproduto, basepara, reduzido and centrocusto
        /// are each nullable, so an item may carry some of them without the others.
        /// </summary>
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
        /// The four value columns are independent nullable decimals; nothing here computes
        /// valortotal from quantidade and valorunitario.
        /// </summary>
        public Nullable<decimal> quantidade { get; set; }

        public Nullable<decimal> valorunitario { get; set; }

        public Nullable<decimal> valortotal { get; set; }

        public Nullable<decimal> valordesconto { get; set; }
    }
}
