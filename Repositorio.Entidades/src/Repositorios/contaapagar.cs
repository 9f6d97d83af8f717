/*
 * Maps each row of the public.contaapagar table to an object, keyed by grupo, empresa, filial,
 * unidade and sequencia, whose values the caller must supply because the database generates none
 * of them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("contaapagar", Schema = "public")]
    public class contaapagar
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade { get; set; }
        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }
        /// <summary>
        /// Every column from here on is nullable, so a row needs only its key and valor.
        /// </summary>
        public long? sequenciapef { get; set; }
        /// <summary>
        /// As a non-nullable decimal, valor always holds a value (0 when unset), so this Required
        /// check never rejects an object.
        /// </summary>
        [Required(ErrorMessage = "O campo valor não foi definido.")]
        public decimal valor { get; set; }
        public DateTime? dtvencimento { get; set; }
        public int? usuariomark { get; set; }
        public int? tipoparcelapef { get; set; }
        public int? tipocalculopef { get; set; }
        public int? situacaopef { get; set; }
        public string situacaopefadministradora { get; set; }
    }
}
