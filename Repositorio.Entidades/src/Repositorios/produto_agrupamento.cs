/*
 * Maps public.produto_agrupamento, which holds at most one row per grupo, empresa and produto, all
 * key values set by the application.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table produto_agrupamento in the database.
    ///</summary>
    [Table("produto_agrupamento", Schema = "public")]
    public class produto_agrupamento
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int produto { get; set; }

        /// <summary>
        /// Every grouping column is nullable, so a row may have a reduzido or centrocusto without a
        /// grupoproduto. An unset column reads as null, not 0.
        /// </summary>
        public Nullable<int> grupoproduto { get; set; }

        public Nullable<int> subgrupoproduto { get; set; }

        public Nullable<int> reduzido { get; set; }

        public Nullable<int> centrocusto { get; set; }

        public Nullable<int> basepara { get; set; }
    }
}
