/*
 * Maps rows of manutencao.integracaofusion_configuracao, holding a web-service URL, user and
 * password, an activity flag and an execution interval for each grupo and empresa.
 * intervaloexecucao is the only property with an initial value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaofusion_configuracao", Schema = "manutencao")]
    public class integracaofusion_configuracao
    {
        /// <summary>
        /// The database does not generate this key, so it must be set before insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        /// <summary>
        /// urlwebservice, usuariowebservice and senhawebservice are each rejected when null, empty
        /// or whitespace only.
        /// </summary>
        [Required(ErrorMessage = "O campo urlwebservice não foi definido.")]
        public string urlwebservice { get; set; }

        [Required(ErrorMessage = "O campo usuariowebservice não foi definido.")]
        public string usuariowebservice { get; set; }

        [Required(ErrorMessage = "O campo senhawebservice não foi definido.")]
        public string senhawebservice { get; set; }

        /// <summary>
        /// ativoexecucaoservico is an int, so Required accepts any value, including 0.
        /// </summary>
        [Required(ErrorMessage = "O campo ativoexecucaoservico não foi definido.")]
        public int ativoexecucaoservico { get; set; }

        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        [Required(ErrorMessage = "O campo intervaloexecucao não foi definido.")]
        public int intervaloexecucao { get; set; } = 1;
    }
}
