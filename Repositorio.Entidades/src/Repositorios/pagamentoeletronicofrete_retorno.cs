/*
 * Maps the public.pagamentoeletronicofrete_retorno table, whose return records are keyed by grupo,
 * empresa, sequencia and sequenciaretorno, all set by the application. operacao, situacao and
 * dtinc are required; the administradora code and message may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("pagamentoeletronicofrete_retorno", Schema = "public")]
    public class pagamentoeletronicofrete_retorno
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
        /// <summary>
        /// sequenciaretorno is the last key column, so several rows can share the same grupo,
        /// empresa and sequencia and differ only here.
        /// </summary>
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int sequenciaretorno { get; set; }
        [Required(ErrorMessage = "O campo operacao não foi definido.")]
        public int operacao { get; set; }
        public string codigoretornoadministradora { get; set; }
        public string mensagemretornoadministradora { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
