/*
 * Maps public.unidade_parametro, which holds settings for each tipodocumento of a unit under a
 * five-column key set by the application.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table unidade_parametro in the database.
    ///</summary>
    [Table("unidade_parametro", Schema = "public")]
    public class unidade_parametro
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }

        /// <summary>
        /// tipodocumento is the last key column, so one unit has a separate row for each document
        /// type; for unidade 1, tipodocumento 3 and 4 are two rows.
        /// </summary>
        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipodocumento { get; set; }

        /// <summary>
        /// condicaopagamento may be null, while diferenciadornumeropadrao is required.
        /// </summary>
        public Nullable<int> condicaopagamento { get; set; }

        [Required(ErrorMessage = "O campo diferenciadornumeropadrao não foi definido.")]
        public int diferenciadornumeropadrao { get; set; }
    }
}
