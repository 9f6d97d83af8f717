/*
 * Maps rows of manutencao.integracaointechlog_motorista_cliente_fornecedor. Apart from the key, no
 * property carries a validation attribute, so the validator checks nothing on it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("integracaointechlog_motorista_cliente_fornecedor", Schema = "manutencao")]
    public class integracaointechlog_motorista_cliente_fornecedor
    {
  
        /// <summary>
        /// The id is still caller-assigned, because the database does not generate it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public long id { get; set; }

        /// <summary>
        /// Unlike the other cnpjcpfcodigo properties shown, this one has neither Required nor a
        /// length limit, so null passes.
        /// </summary>
        public string cnpjcpfcodigo { get; set; }

        public int vinculo { get; set; }

        public int acao { get; set; }

        public int situacao { get; set; }

        public string jsonenvio { get; set; }

        public string jsonretorno { get; set; }

        public string mensagemretorno { get; set; }

        /// <summary>
        /// dtinc is not Required, but as a non-nullable DateTime it still always holds a value.
        /// </summary>
        public DateTime dtinc { get; set; }

        public DateTime? dtalt { get; set; }

        public int qtdtentativatransmissao { get; set; }
    }
}
