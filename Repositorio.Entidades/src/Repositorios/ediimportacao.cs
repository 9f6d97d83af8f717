using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Uma importação de EDI agendada, com a integração (integracao.cadastrointegracao) que a atende.
    /// </summary>
    [Table("ediimportacao", Schema = "public")]
    public class ediimportacao
    {
        /// <summary>
        /// Assigned by the caller, not the database.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }

        /// <summary>
        /// Nullable, so an importação may exist without a linked integration record.
        /// </summary>
        public long? idcadastrointegracao { get; set; }
    }
}
