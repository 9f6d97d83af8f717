/*
 * Maps a row of public.marcaveiculo_modelo, keyed first by marcaveiculo and then by codigo. The
 * same codigo may therefore repeat under different marcaveiculo values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("marcaveiculo_modelo", Schema = "public")]
    public class marcaveiculo_modelo
    {
        /// <summary>
        /// This has the same five-character limit as marcaveiculo.codigo, but the pairing is by
        /// value only, since no foreign key is declared.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string marcaveiculo { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string codigo { get; set; }

        public DateTime? dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        [StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
        public string descricao { get; set; }

        public int? ativoinativo { get; set; }

        /// <summary>
        /// perclubrificante and percpneu are nullable decimals with no range attribute, so any
        /// value, or null, passes validation.
        /// </summary>
        public decimal? perclubrificante { get; set; }

        public decimal? percpneu { get; set; }

        public DateTime? dtinativo { get; set; }

        /// <summary>
        /// This is the only required column in the class. As an int it cannot be null, so an unset
        /// value is 0 and passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo quantidadedigitosmarcador não foi definido.")]
        public int quantidadedigitosmarcador { get; set; }
    }
}
