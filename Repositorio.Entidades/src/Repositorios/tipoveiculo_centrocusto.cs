/*
 * Maps one row of public.tipoveiculo_centrocusto to an object. The primary key is composite, with
 * tipoveiculo first and sequencia second, and the caller supplies both, so one tipoveiculo code
 * can own several rows told apart by sequencia. Every other column is nullable, and no code here
 * checks that grupo, empresalocado, filiallocado, unidadelocado or centrocusto refer to existing
 * rows.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("tipoveiculo_centrocusto", Schema = "public")]
    public class tipoveiculo_centrocusto
    {
        #region Atributos Mapeados

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string tipoveiculo { get; set; }

        /// <summary>
        /// Column Order 1 places sequencia after tipoveiculo in the key. An int left unset is 0, so
        /// two new rows for one code that both leave it unset share the same key.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=1)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int sequencia { get; set; }

        public Nullable<System.DateTime> dtinc { get; set; }

        public Nullable<System.DateTime> dtalt { get; set; }

        public Nullable<int> grupo { get; set; }

        public Nullable<int> empresalocado { get; set; }

        public Nullable<int> filiallocado { get; set; }

        public Nullable<int> unidadelocado { get; set; }

        public Nullable<int> centrocusto { get; set; }

        #endregion

        #region Construtores

        public tipoveiculo_centrocusto()
        {
        }
        #endregion
    }
}
