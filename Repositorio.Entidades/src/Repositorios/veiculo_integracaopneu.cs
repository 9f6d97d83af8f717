/*
 * Maps public.veiculo_integracaopneu. Each row has an application-assigned id and stores a
 * codigoexterno for a placa under an idintegpneucfg.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("veiculo_integracaopneu", Schema = "public")]
    public class veiculo_integracaopneu
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id { get; set; }

        [Required(ErrorMessage = "O campo idintegpneucfg não foi definido.")]
        public int idintegpneucfg { get; set; }

        /// <summary>
        /// placa is required and limited to 7 characters, like the key of veiculo, but no relation
        /// to that table is declared.
        /// </summary>
        [Required(ErrorMessage = "O campo placa não foi definido.")]
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string placa { get; set; }

        [Required(ErrorMessage = "O campo codigoexterno não foi definido.")]
        public string codigoexterno { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
