/*
 * Maps one row of public.unidade_sslprotocols, linking a grupo, empresa, filial and unidade to an
 * idsslprotocols value. id, a long that the caller supplies, is the only key, so nothing here
 * stops two rows from holding the same five other values.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("unidade_sslprotocols", Schema = "public")]
    public class unidade_sslprotocols
    {
        #region Atributos Mapeados

        /// <summary>
        /// DatabaseGenerated None means a new row needs its id chosen before saving; if left unset,
        /// it is 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public long id { get; set; }

        /// <summary>
        /// All five linked fields are non-nullable numbers, so Required cannot fail, and an unset
        /// one is stored as 0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo empresa não foi definido.")]
        public int empresa { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo filial não foi definido.")]
        public int filial { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo unidade não foi definido.")]
        public int unidade { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo idsslprotocols não foi definido.")]
        public long idsslprotocols { get; set; }

        #endregion

        #region Construtores

        public unidade_sslprotocols()
        {
        }
        #endregion
    }
}
