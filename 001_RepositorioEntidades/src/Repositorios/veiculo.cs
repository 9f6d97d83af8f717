using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("veiculo", Schema = "public")]
    public class veiculo
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        [StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
        public string placa { get; set; }

        [StringLength(5, ErrorMessage = "O tamanho máximo são 5 caracteres.")]
        public string tipoveiculo { get; set; }

        public Nullable<int> marcacaorodadasistema { get; set; }

        public string numerofrota { get; set; }
    }
}
