/*
 * Maps public.valepedagio_parametro, one row per grupo, empresa, filial and unidade, with a single
 * required integer, liberarvalepedagioautomaticamente.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("valepedagio_parametro", Schema = "public")]
    public class valepedagio_parametro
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
        /// As a non-nullable int, this column always holds a value in the entity, 0 when the code
        /// never sets it.
        /// </summary>
        [Required(ErrorMessage = "O campo liberarvalepedagioautomaticamente não foi definido.")]
        public int liberarvalepedagioautomaticamente { get; set; }
    }
}
