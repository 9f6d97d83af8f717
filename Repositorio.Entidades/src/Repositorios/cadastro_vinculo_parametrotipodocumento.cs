/*
 * Entity Framework mapping of public.cadastro_vinculo_parametrotipodocumento: for each group,
 * company, CNPJ/CPF or code, link type and document type, an optional payment form and optional
 * toll import defaults, namely product, product group and subgroup, base, reduzido and cost
 * center.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table cadastro_vinculo_parametrotipodocumento in the database.
    ///</summary>
    [Table("cadastro_vinculo_parametrotipodocumento", Schema = "public")]
    public class cadastro_vinculo_parametrotipodocumento
    {

        /// <summary>
        /// Five-part composite key whose first four columns match cadastro_vinculo_parametro's key,
        /// with tipovinculo here in the place of tipo there.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipovinculo { get; set; }

        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipodocumento { get; set; }

        /// <summary>
        /// The columns from here on are nullable ints; null means that item has no default set.
        /// </summary>
        public Nullable<int> formapagamento1 { get; set; }

        public Nullable<int> produtopadraoimportacaopedagio { get; set; }

        public Nullable<int> grupoprodutopadraoimportacaopedagio { get; set; }

        public Nullable<int> subgrupoprodutopadraoimportacaopedagio { get; set; }

        public Nullable<int> baseparaimportacaopedagio { get; set; }

        public Nullable<int> reduzidoimportacaopedagio { get; set; }

        public Nullable<int> centrocustoimportacaopedagio { get; set; }
    }
}
