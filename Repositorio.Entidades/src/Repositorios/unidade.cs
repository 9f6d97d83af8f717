/*
 * Maps the public.unidade table, keyed by grupo, empresa, filial and codigo, with the e-mail and
 * SMTP settings stored in the same row.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Unidade (grupo, empresa, filial, unidade) com a conta de e-mail por onde envia.
    /// </summary>
    [Table("unidade", Schema = "public")]
    public class unidade
    {
        #region Atributos Mapeados
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial { get; set; }

        /// <summary>
        /// codigo is unique only within one grupo, empresa and filial, and the application supplies
        /// all four key values.
        /// </summary>
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigo { get; set; }

        /// <summary>
        /// The four e-mail strings are each limited to 255 characters by validation and may be
        /// null.
        /// </summary>
        [StringLength(255)]
        public string email { get; set; }

        [StringLength(255)]
        public string nomecontaemail { get; set; }

        [StringLength(255)]
        public string senhacontaemail { get; set; }

        [StringLength(255)]
        public string servidorsmtp { get; set; }

        /// <summary>
        /// servidorsmtpporta may be null, leaving the port unset, while autenticacaossl and
        /// autenticacaosmtp are required non-nullable integers that always hold a value in the
        /// entity.
        /// </summary>
        public Nullable<int> servidorsmtpporta { get; set; }

        [Required(ErrorMessage = "O campo autenticacaossl não foi definido.")]
        public int autenticacaossl { get; set; }

        [Required(ErrorMessage = "O campo autenticacaosmtp não foi definido.")]
        public int autenticacaosmtp { get; set; }
        #endregion
    }
}
