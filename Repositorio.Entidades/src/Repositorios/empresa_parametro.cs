/*
 * Maps public.empresa_parametro, keeping parameters per grupo, empresa and tipodocumento, so one
 * empresa can hold a different set for each tipodocumento.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table empresa_parametro in the database.
    ///</summary>
    [Table("empresa_parametro", Schema = "public")]
    public class empresa_parametro
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipodocumento { get; set; }

        /// <summary>
        /// Every parameter from here on is nullable, so a missing value is distinct from 0 and each
        /// reader must choose its own default.
        /// </summary>
        public Nullable<int> buscarmotorista { get; set; }

        public Nullable<int> utilizarcentrocustoedictf { get; set; }

        public Nullable<int> valorutilizaredictf { get; set; }

        public Nullable<int> reduzido1 { get; set; }

        public Nullable<DateTime> dtbloqueiocontabilidade { get; set; }
    }
}
