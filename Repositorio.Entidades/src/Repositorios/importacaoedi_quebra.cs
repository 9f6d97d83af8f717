/*
 * Maps rows of public.importacaoedi_quebra, where each row ties tabelanome and an ordem to the
 * grupo, empresa, editipo and editipo_registro ints and to idimportacaoedi.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("importacaoedi_quebra", Schema = "public")]
    public class importacaoedi_quebra
    {

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo editipo não foi definido.")]
        public int editipo { get; set; }

        [Required(ErrorMessage = "O campo editipo_registro não foi definido.")]
        public int editipo_registro { get; set; }

        /// <summary>
        /// The caller supplies this key, because DatabaseGeneratedOption.None stops the database
        /// from generating it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// tabelanome is the only string here, and Required rejects it when it is null, empty or
        /// whitespace.
        /// </summary>
        [Required(ErrorMessage = "O campo tabelanome não foi definido.")]
        public string tabelanome { get; set; }

        /// <summary>
        /// As a non-nullable int, ordem always satisfies Required, so an unset value is stored as
        /// 0.
        /// </summary>
        [Required(ErrorMessage = "O campo ordem não foi definido.")]
        public int ordem { get; set; }

        [Required(ErrorMessage = "O campo idimportacaoedi não foi definido.")]
        public long idimportacaoedi { get; set; }
    }
}
