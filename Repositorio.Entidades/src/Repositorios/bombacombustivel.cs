/*
 * Entity Framework mapping of public.bombacombustivel: one row per group, company and code, with
 * an optional encerrante value and dtalt timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table bombacombustivel in the database.
    ///</summary>
    [Table("bombacombustivel", Schema = "public")]
    public class bombacombustivel
    {

        /// <summary>
        /// Composite key in the order grupo, empresa, codigo; the application supplies every part.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigo { get; set; }

        public Nullable<decimal> encerrante { get; set; }

        public Nullable<DateTime> dtalt { get; set; }
    }
}
