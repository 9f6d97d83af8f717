/*
 * Maps manutencao.gerardocumentoautomatico_controleemissao, which holds one qtdtentativaemissao
 * count per pair of sequencia and tipodocumento. The application sets both key parts.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("gerardocumentoautomatico_controleemissao", Schema = "manutencao")]
    public class gerardocumentoautomatico_controleemissao
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia
        { get; set; }


        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int tipodocumento
        { get; set; }


        [Required(ErrorMessage = "O campo qtdtentativaemissao não foi definido.")]
        public int qtdtentativaemissao
        { get; set; }
    }
}
