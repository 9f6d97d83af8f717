/*
 * Maps the public.filial_integracaopneu table, one row per application-assigned id. Each row ties
 * a grupo, empresa and filial triple and an idintegpneucfg value to a codigoexterno string, with
 * inclusion and change dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filial_integracaopneu", Schema = "public")]
    public class filial_integracaopneu
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id
        { get; set; }


        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public int idintegpneucfg
        { get; set; }


        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo
        { get; set; }


        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa
        { get; set; }


        /// <summary>
        /// Together with grupo and empresa, this holds the same three values that form the filial
        /// key, but no foreign key or navigation is declared here.
        /// </summary>
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial
        { get; set; }


        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public string codigoexterno
        { get; set; }


        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc
        { get; set; }


        public DateTime? dtalt
        { get; set; }
    }
}
