/*
 * Maps one row of public.tipoveiculo_integracaopneu to an object that holds a codigotipoveiculo
 * and a codigoexterno under an idintegpneucfg. id is the single key, and the caller supplies it
 * rather than the database. Every property except id and dtalt carries Required.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("tipoveiculo_integracaopneu", Schema = "public")]
    public class tipoveiculo_integracaopneu
    {
        #region Atributos Mapeados

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int id { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo idintegpneucfg não foi definido.")]
        public int idintegpneucfg { get; set; }

        /// <summary>
        /// Required rejects null and, by default, an empty or whitespace string, and StringLength
        /// then caps the value at 5 characters, the same cap as tipoveiculo.codigo.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo codigotipoveiculo não foi definido.")]
        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string codigotipoveiculo { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo codigoexterno não foi definido.")]
        public string codigoexterno { get; set; }

        /// <summary>
        /// dtinc is a non-nullable DateTime, so an unset value is DateTime.MinValue and Required
        /// does not reject it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo dtinc não foi definido.")]
        public System.DateTime dtinc { get; set; }

        public Nullable<System.DateTime> dtalt { get; set; }

        #endregion

        #region Construtores

        public tipoveiculo_integracaopneu()
        {
        }
        #endregion
    }
}
