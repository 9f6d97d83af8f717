/*
 * Maps one row of public.rastreadora_conta, keyed by a 64-bit id that the caller assigns. The row
 * carries idrastcfg, grupo, empresa and idrastreadora, and no attribute here declares any of them
 * as a foreign key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Repositorio.Entidades.Repositorios
{
    [Table("rastreadora_conta", Schema = "public")]
    public class rastreadora_conta
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public Int64 id { get; set; }

        [Required(ErrorMessage = "O campo idrastcfg não foi definido.")]
        public Int64 idrastcfg { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo idrastreadora não foi definido.")]
        public int idrastreadora { get; set; }

        /// <summary>
        /// These Required strings fail on null or blank text, and no maximum length is enforced.
        /// </summary>
        [Required(ErrorMessage = "O campo codigoconta não foi definido.")]
        public String codigoconta { get; set; }

        [Required(ErrorMessage = "O campo descricao não foi definido.")]
        public String descricao { get; set; }

        public String codigointegracao { get; set; }

        public String tipocontadescricao { get; set; }

        public String tipocontacodigo { get; set; }

        /// <summary>
        /// Required on a non-nullable DateTime is always met, even by the default
        /// DateTime.MinValue, so the caller must set dtinc explicitly; dtalt stays null until
        /// assigned.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }
    }
}
