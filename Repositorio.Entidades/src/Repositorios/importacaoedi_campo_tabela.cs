/*
 * Maps one row of the public.importacaoedi_campo_tabela table to a plain object that the
 * DataAnnotations validator and an ORM reading the Schema attributes can use. It has no behaviour,
 * so every rule it keeps lives in its attributes. Required int properties, optional int? and
 * string columns, and a caller-assigned long key make up the row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("importacaoedi_campo_tabela", Schema = "public")]
    public class importacaoedi_campo_tabela
    {

        /// <summary>
        /// A non-nullable int is never null, so Required always passes here, and a property left
        /// unset reaches the table as 0.
        /// </summary>
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [Required(ErrorMessage = "O campo editipo não foi definido.")]
        public int editipo { get; set; }

        [Required(ErrorMessage = "O campo editipo_registro não foi definido.")]
        public int editipo_registro { get; set; }

        /// <summary>
        /// Being int?, this column accepts null, and null here is distinct from an explicit 0.
        /// </summary>
        public int? sequenciacampo { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not create this key, so the caller
        /// must assign a unique id before inserting; two new rows both left at the default 0 would
        /// collide on the key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// On a string, Required rejects null, "" and whitespace-only text such as "  ", because
        /// AllowEmptyStrings is left false.
        /// </summary>
        [Required(ErrorMessage= "O campo camponome não foi definido.")]        
        public string camponome { get; set; }

        [Required(ErrorMessage = "O campo tabelanome não foi definido.")]
        public string tabelanome { get; set; }

        /// <summary>
        /// Unannotated strings such as valor are optional, so null passes validation.
        /// </summary>
        public string valor { get; set; }

        [Required(ErrorMessage = "O campo tipocampo não foi definido.")]
        public int tipocampo { get; set; }

        [Required(ErrorMessage = "O campo tipooperacao não foi definido.")]
        public int tipooperacao { get; set; }

        /// <summary>
        /// Holds another row's id as a plain long, and this class declares no navigation property
        /// or ForeignKey attribute for it.
        /// </summary>
        [Required(ErrorMessage = "O campo idimportacaoedi não foi definido.")]
        public long idimportacaoedi { get; set; }

        public int? ordemquebra { get; set; }

        public string valordesformatado { get; set; }

        public string valorformatado { get; set; }

        [Required(ErrorMessage = "O campo utilizarquebraespecifica não foi definido.")]
        public int utilizarquebraespecifica { get; set; }

        public string removercaracteres { get; set; }
    }
}
