/*
 * Maps one row of public.rastreadora_urlwebservice. The row holds an id the caller assigns, a
 * required idrastreadora, and four optional URL strings with no length limit, any of which may be
 * null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Repositorio.Entidades.Repositorios
{
    [Table("rastreadora_urlwebservice", Schema = "public")]
    public class rastreadora_urlwebservice
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int id { get; set; }

        [Required(ErrorMessage = "O campo idrastreadora não foi definido.")]
        public int idrastreadora { get; set; }

        /// <summary>
        /// Without Required or StringLength, null, empty and long values all pass validation for
        /// these four fields.
        /// </summary>
        public String urlproducao { get; set; }

        public String urlhomologacao { get; set; }

        public String urlproducaoalternativa { get; set; }

        public String urlhomologacaoalternativa { get; set; }
    }
}
