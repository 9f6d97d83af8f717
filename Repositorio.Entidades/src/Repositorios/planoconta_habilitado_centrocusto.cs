/*
 * Maps public.planoconta_habilitado_centrocusto, a table made only of key columns: each row pairs
 * a reduzido with a centrocusto for one grupo and empresa.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table planoconta_habilitado_centrocusto in the database.
    ///</summary>
    [Table("planoconta_habilitado_centrocusto", Schema = "public")]
    public class planoconta_habilitado_centrocusto
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        /// <summary>
        /// With no other columns, a pair is either present or absent. The same reduzido can appear
        /// with several centrocusto values, each as its own row.
        /// </summary>
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int reduzido { get; set; }

        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int centrocusto { get; set; }
    }
}
