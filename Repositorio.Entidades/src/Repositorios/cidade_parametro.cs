/*
 * Entity Framework mapping of public.cidade_parametro: a city keyed by country, UF and name, with
 * an optional IBGE code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("cidade_parametro", Schema = "public")]
    public class cidade_parametro
    {
        /// <summary>
        /// Key parts pais and uf allow up to 3 characters and nome up to 65; the application
        /// supplies all three.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string pais { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string uf { get; set; }
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
        public string nome { get; set; }
        /// <summary>
        /// Nullable, so a city can be stored without an IBGE code.
        /// </summary>
        public int? codigoibge { get; set; }
    }
}
