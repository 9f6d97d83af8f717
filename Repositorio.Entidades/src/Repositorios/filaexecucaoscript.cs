/*
 * Maps one row of table filaexecucaoscript in schema manutencao, keyed by a long id the caller
 * assigns. Most columns are marked Required. diferenciadornumero, serie, dtemissao, cnpjcpfcodigo,
 * tempoexecucao, dtexecucao and dtprocessar are not. ordemexecucao, bloquearproximo,
 * quantidadetentativas and tentativasrealizadas are plain ints, and this class stores them without
 * applying any ordering or retry logic itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filaexecucaoscript", Schema = "manutencao")]  //VERIFICACAOENTIDADE0001
    public class filaexecucaoscript
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        /// <summary>
        /// Although the type allows null, Required makes annotation validation reject a null
        /// idcadastroscriptsistema.
        /// </summary>
        [Required(ErrorMessage = "O campo idcadastroscriptsistema não foi definido.")]
        public Nullable<long> idcadastroscriptsistema { get; set; }
        [Required(ErrorMessage = "O campo idprocesso não foi definido.")]
        public long idprocesso { get; set; }
        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only values by default, so an
        /// identificadorthread of two spaces fails; sqlcommand below follows the same rule.
        /// </summary>
        [Required(ErrorMessage = "O campo identificadorthread não foi definido.")]
        public string identificadorthread { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }
        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }
        public Nullable<int> diferenciadornumero { get; set; }
        public Nullable<int> serie { get; set; }
        [Required(ErrorMessage = "O campo numero não foi definido.")]
        public long numero { get; set; }
        public Nullable<DateTime> dtemissao { get; set; }
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }
        [Required(ErrorMessage = "O campo ordemexecucao não foi definido.")]
        public int ordemexecucao { get; set; }
        [Required(ErrorMessage = "O campo bloquearproximo não foi definido.")]
        public int bloquearproximo { get; set; }
        [Required(ErrorMessage = "O campo situacao não foi definido.")]
        public int situacao { get; set; }
        [Required(ErrorMessage = "O campo sqlcommand não foi definido.")]
        public string sqlcommand { get; set; }
        [Required(ErrorMessage = "O campo quantidadetentativas não foi definido.")]
        public int quantidadetentativas { get; set; }
        [Required(ErrorMessage = "O campo tentativasrealizadas não foi definido.")]
        public int tentativasrealizadas { get; set; }
        /// <summary>
        /// tempoexecucao and dtexecucao are both nullable, so a row can be stored before either is
        /// known.
        /// </summary>
        public Nullable<TimeSpan> tempoexecucao { get; set; }
        public Nullable<DateTime> dtexecucao { get; set; }
        /// <summary>
        /// dtprocessar is a non-nullable DateTime without Required, so an unset value is saved as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime dtprocessar { get; set; }
    }
}
