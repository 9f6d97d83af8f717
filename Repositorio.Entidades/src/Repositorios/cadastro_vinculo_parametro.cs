/*
 * Entity Framework mapping of public.cadastro_vinculo_parametro: one row per group, company,
 * CNPJ/CPF or code, and link type, holding an optional diasvencimento.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table cadastro_vinculo_parametro in the database.
    ///</summary>
    [Table("cadastro_vinculo_parametro", Schema = "public")]
    public class cadastro_vinculo_parametro
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        /// <summary>
        /// A string key part capped at 20 characters, with any punctuation counted toward the
        /// limit.
        /// </summary>
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipo { get; set; }

        /// <summary>
        /// Null when no number of days is set.
        /// </summary>
        public Nullable<int> diasvencimento { get; set; }
    }
}
