/*
 * Maps arquivo.tipopapelimpressora onto an Entity Framework entity. It stores a named paper size
 * with decimal height and width and a customizado flag, keyed by a caller-assigned int id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("tipopapelimpressora", Schema = "arquivo")]
    public class tipopapelimpressora
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        [Required(ErrorMessage = "O campo usuarioinclusao não foi definido.")]
        public int usuarioinclusao { get; set; }
        [Required(ErrorMessage = "O campo nome não foi definido.")]
        public string nome { get; set; }
        /// <summary>
        /// altura and largura are decimals, unlike the int? altura and largura in relatorio. A
        /// value such as 29.7 keeps its fraction here.
        /// </summary>
        [Required(ErrorMessage = "O campo altura não foi definido.")]
        public decimal altura { get; set; }
        [Required(ErrorMessage = "O campo largura não foi definido.")]
        public decimal largura { get; set; }
        [Required(ErrorMessage = "O campo customizado não foi definido.")]
        public int customizado { get; set; }
    }
}
