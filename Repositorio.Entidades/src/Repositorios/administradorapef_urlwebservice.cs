/*
 * Entity Framework mapping of the PEF web service URL table: one production URL and one
 * homologation URL for each administrator code and operation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("administradorapef_urlwebservice", Schema = "public")]
    public class administradorapef_urlwebservice
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigo { get; set; }
        /// <summary>
        /// Composite key (codigo, operacao); Column Order sets the order in which key values must
        /// be given, as in Find(codigo, operacao).
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int operacao { get; set; }
        public string urlwebserviceproducao { get; set; }
        public string urlwebservicehomologacao { get; set; }
    }
}
