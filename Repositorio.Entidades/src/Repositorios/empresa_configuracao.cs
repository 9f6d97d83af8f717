/*
 * Maps public.empresa_configuracao, with one row per grupo and empresa pair holding the
 * checarduplicidadenotafiscalentrada setting.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table empresa_configuracao in the database.
    ///</summary>
    [Table("empresa_configuracao", Schema = "public")]
    public class empresa_configuracao
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        /// <summary>
        /// Nullable, so a row can exist without this setting, and readers must handle null as well
        /// as any stored number.
        /// </summary>
        public Nullable<int> checarduplicidadenotafiscalentrada { get; set; }
    }
}
