/*
 * Maps rows of public.importacaoedi_campo_tabela_valor, a caller-keyed record that pairs two
 * optional strings, valorarquivo and valorgravar, under the id held in idimportacaoedicampotabela.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("importacaoedi_campo_tabela_valor", Schema = "public")]
    public class importacaoedi_campo_tabela_valor
    {

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        /// <summary>
        /// A plain long with no relationship attribute, and Required cannot reject 0 on a long.
        /// </summary>
        [Required(ErrorMessage = "O campo idimportacaoedicampotabela não foi definido.")]
        public long idimportacaoedicampotabela { get; set; }

        /// <summary>
        /// The id is not generated by the database, so each new row needs a unique id assigned
        /// first.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }
      
        /// <summary>
        /// Both value strings are optional, so either may be null.
        /// </summary>
        public string valorarquivo { get; set; }

        public string valorgravar { get; set; }

    }
}
