/*
 * Maps one row of the url table to an object keyed by a caller-supplied long id. The table sits in
 * the integracao schema, not in public like the other entities here.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("url", Schema = "integracao")]
    public class url
    {
        #region Atributos Mapeados

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public long id { get; set; }

        public Nullable<System.DateTime> dtinc { get; set; }

        public Nullable<System.DateTime> dtalt { get; set; }

        public Nullable<int> tipo { get; set; }

        /// <summary>
        /// ambiente and idcadastrointegracao are non-nullable, so an unset value is 0 and Required
        /// does not reject it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo ambiente não foi definido.")]
        public int ambiente { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo idcadastrointegracao não foi definido.")]
        public long idcadastrointegracao { get; set; }

        /// <summary>
        /// The column is named url but the property is urlws, because C# forbids a member with the
        /// same name as its enclosing class; Column maps the property back to the column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("url")]
        public string urlws { get; set; }

        #endregion

        #region Construtores

        public url()
        {
        }
        #endregion
    }
}
