/*
 * Entity Framework mapping of arquivo.arquivobinario: file name, extension, storage type, optional
 * content bytes and size.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Arquivo armazenado: conteúdo no banco (tipoarmazenamento = 1) ou fora dele, baixado do IxlaNorWS pelo id.
    /// </summary>
    [Table("arquivobinario", Schema = "arquivo")]
    public class arquivobinario
    {
        #region Atributos Mapeados
        /// <summary>
        /// long key supplied by the application, not generated by the database.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }

        /// <summary>
        /// StringLength without ErrorMessage reports the default validation message.
        /// </summary>
        [StringLength(254)]
        public string nomearquivo { get; set; }

        [StringLength(20)]
        public string extensao { get; set; }

        [Required(ErrorMessage = "O campo tipoarmazenamento não foi definido.")]
        public int tipoarmazenamento { get; set; }

        /// <summary>
        /// Nullable byte array, so a row can exist without stored content.
        /// </summary>
        public byte[] conteudoarquivo { get; set; }

        /// <summary>
        /// Nullable, so a row may have no size recorded.
        /// </summary>
        public Nullable<int> tamanho { get; set; }
        #endregion
    }
}
