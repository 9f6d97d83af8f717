/*
 * Entity Framework mapping of public.administradorapef_configuracao: the PEF issuing environment,
 * stored as an int for each administrator code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("administradorapef_configuracao", Schema = "public")]
    public class administradorapef_configuracao
    {
        /// <summary>
        /// The application supplies codigo; the database does not generate it.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigo { get; set; }
        [Required(ErrorMessage = "O campo ambienteemissaopef não foi definido.")]
        public int ambienteemissaopef { get; set; }
    }
}
