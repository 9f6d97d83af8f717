/*
 * Maps public.produto_clifor_fornecedor, keyed by grupo, empresa, cnpjcpfcodigo and produtoorigem,
 * all assigned by the application, with a required integer produto in each row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table produto_clifor_fornecedor in the database.
    ///</summary>
    [Table("produto_clifor_fornecedor", Schema = "public")]
    public class produto_clifor_fornecedor
    {

        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }

        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }

        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }

        /// <summary>
        /// Validation limits both string keys to 20 characters. Rows for the same cnpjcpfcodigo
        /// differ in produtoorigem, and since produto is not part of the key, several produtoorigem
        /// values may point to the same produto.
        /// </summary>
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string produtoorigem { get; set; }

        [Required(ErrorMessage = "O campo produto não foi definido.")]
        public int produto { get; set; }
    }
}
