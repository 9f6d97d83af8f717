/*
 * Maps the public.pre_notafiscalsimples table, keyed by a long id that the application supplies.
 * It combines required identifiers, dates and codes with optional vehicle, payment and amount
 * data. Its error rows live in pre_notafiscalsimples_erro, whose own members show how the two are
 * linked.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table pre_notafiscalsimples in the database.
    ///</summary>
    [Table("pre_notafiscalsimples",Schema="public")]
    public class pre_notafiscalsimples
    {
        
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        
        /// <summary>
        /// grupo, empresa, filial and unidade are required ints, which Required cannot reject, so 0
        /// passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }
        
        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }
        
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }
        
        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }
        
        [Required(ErrorMessage = "O campo diferenciadorsequencia não foi definido.")]
        public int diferenciadorsequencia { get; set; }
        
        /// <summary>
        /// The three required dates are non-nullable, so an unset one holds DateTime.MinValue and
        /// still passes Required.
        /// </summary>
        [Required(ErrorMessage = "O campo dtemissao não foi definido.")]
        public DateTime dtemissao { get; set; }
        
        [Required(ErrorMessage = "O campo dtentrada não foi definido.")]
        public DateTime dtentrada { get; set; }
        
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
        
        public Nullable<DateTime> dtalt { get; set; }
        
        [Required(ErrorMessage = "O campo codigousuario não foi definido.")]
        public int codigousuario { get; set; }
        
        [Required(ErrorMessage = "O campo semaforo não foi definido.")]
        public int semaforo { get; set; }
        
        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }
        
        /// <summary>
        /// fornecedor must have 1 to 20 characters, not all blank. It shares the cap of fornecedor
        /// in pneu.
        /// </summary>
        [Required(ErrorMessage = "O campo fornecedor não foi definido.")]
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string fornecedor { get; set; }
        
        public Nullable<int> numero { get; set; }
        
        /// <summary>
        /// veiculo must have 1 to 7 characters, not all blank, the same cap as veiculo in pneu.
        /// </summary>
        [Required(ErrorMessage = "O campo veiculo não foi definido.")]
        [StringLength(7, ErrorMessage="O tamanho máximo são 7 caracteres.")]
        public string veiculo { get; set; }
        
        /// <summary>
        /// equipamentorefrigeracao, motorista, complementodescricaoproduto and tipocombustivel
        /// carry no length caps.
        /// </summary>
        public string equipamentorefrigeracao { get; set; }
        
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigoveiculo { get; set; }
        
        /// <summary>
        /// Unlike pneu, the three locado members here are nullable and optional.
        /// </summary>
        public Nullable<int> empresalocado { get; set; }
        
        public Nullable<int> filiallocado { get; set; }
        
        public Nullable<int> unidadelocado { get; set; }
        
        public Nullable<int> tipofrota { get; set; }
        
        public string motorista { get; set; }
        
        public Nullable<decimal> quantidadetotalcombustivel { get; set; }
        
        public Nullable<int> moedautilizada { get; set; }
        
        /// <summary>
        /// This is the only Required on a nullable member in the file. A null valortotal fails
        /// validation with this message, while 0 passes.
        /// </summary>
        [Required(ErrorMessage = "O campo valortotal não foi definido.")]
        public Nullable<decimal> valortotal { get; set; }
        
        /// <summary>
        /// valordesconto and valorapagar are independent nullable decimals. No code here derives
        /// valorapagar from valortotal minus valordesconto.
        /// </summary>
        public Nullable<decimal> valordesconto { get; set; }
        
        public Nullable<decimal> valorapagar { get; set; }
        
        public Nullable<int> condicaopagamento { get; set; }
        
        public Nullable<int> formapagamento { get; set; }
        
        /// <summary>
        /// marcador and marcadoranterior are plain nullable ints, and this class keeps no rule
        /// between them.
        /// </summary>
        public Nullable<int> marcador { get; set; }
        
        public Nullable<int> marcadoranterior { get; set; }
        
        public Nullable<int> filialproprietaria { get; set; }
        
        [Required(ErrorMessage = "O campo usuarioemissor não foi definido.")]
        public int usuarioemissor { get; set; }
        
        /// <summary>
        /// status is a required int, so any value passes validation.
        /// </summary>
        [Required(ErrorMessage = "O campo status não foi definido.")]
        public int status { get; set; }
        
        /// <summary>
        /// dtprocessado stays null until some caller sets it.
        /// </summary>
        public Nullable<DateTime> dtprocessado { get; set; }
        
        public Nullable<DateTime> dtvencimento { get; set; }
        
        public Nullable<decimal> pubrad { get; set; }
        
        public Nullable<decimal> valorunitario { get; set; }
        
        public string complementodescricaoproduto { get; set; }
        
        public string tipocombustivel { get; set; }
    }
}
