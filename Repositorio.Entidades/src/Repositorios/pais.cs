/*
 * Maps the public.pais table by its codigo key, which the application assigns. Validation limits
 * codigo to 3 characters and nome to 60, and nome may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("pais", Schema = "public")]
    public class pais
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string codigo { get; set; }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string nome { get; set; }
    }
}
