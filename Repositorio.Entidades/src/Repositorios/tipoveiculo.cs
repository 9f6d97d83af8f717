/*
 * Maps one row of public.tipoveiculo to an object with no behaviour of its own, and its attributes
 * carry every rule. codigo alone forms the primary key and is never produced by the database, so
 * the caller supplies it. The Nullable properties stand for columns that may be null, while the
 * plain int ones always hold a number.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [System.ComponentModel.DataAnnotations.Schema.Table("tipoveiculo", Schema = "public")]
    public class tipoveiculo
    {
        #region Atributos Mapeados

        /// <summary>
        /// StringLength lets a null value pass, so descricao may be left unset, but a 51-character
        /// value fails with the message shown.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(50, ErrorMessage="O tamanho máximo são 50 caracteres.")]
        public string descricao { get; set; }

        public Nullable<int> ativoinativo { get; set; }

        public Nullable<System.DateTime> dtinc { get; set; }

        public Nullable<System.DateTime> dtalt { get; set; }

        public Nullable<int> quantidadeeixos { get; set; }

        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        [System.ComponentModel.DataAnnotations.StringLength(5, ErrorMessage="O tamanho máximo são 5 caracteres.")]
        public string codigo { get; set; }

        /// <summary>
        /// Because an int cannot be null, an unset tracao holds 0 and Required still passes; the
        /// same holds for reboqueobrigatorio and tipo.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo tracao não foi definido.")]
        public int tracao { get; set; }

        public Nullable<int> reboca { get; set; }

        public Nullable<int> padrao { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo reboqueobrigatorio não foi definido.")]
        public int reboqueobrigatorio { get; set; }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage="O campo tipo não foi definido.")]
        public int tipo { get; set; }

        public Nullable<System.DateTime> dtinativo { get; set; }

        #endregion

        #region Construtores

        public tipoveiculo()
        {
        }
        #endregion
    }
}
