using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Produto licenciado pelo TelnetoIntegra.
    /// </summary>
    [Table("produtodistribuicao", Schema = "manutencao")]
    public class produtodistribuicao
    {
        /// <summary>
        /// The single long key is not database-generated. Without DatabaseGeneratedOption.None, EF
        /// would treat it as an identity column and ignore the id set here on insert.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }

        [Required(ErrorMessage = "O campo nome não foi definido.")]
        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        public string nome { get; set; }

        /// <summary>
        /// 1 = Licença da instalação, 2 = Licença por filial, 3 = Licença por empresa (matriz).
        /// </summary>
        [Required(ErrorMessage = "O campo tipolicenca não foi definido.")]
        public int tipolicenca { get; set; }

        /// <summary>
        /// 1 = Ativo, 0 = Sem vigência.
        /// </summary>
        [Required(ErrorMessage = "O campo ativo não foi definido.")]
        public int ativo { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value goes out as DateTime.MinValue.
        /// </summary>
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
