/*
 * Maps public.pagamentoeletronicofrete, one row per grupo, empresa and sequencia. Each row holds
 * viagem, veiculo, the origem and destino fields, valortotalfrete and valortotalpedagio, and the
 * payment settings for valepedagio and adiantamento. Every key part and date is supplied by the
 * caller; nothing is generated by the database.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("pagamentoeletronicofrete", Schema = "public")]
    public class pagamentoeletronicofrete
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        /// <summary>
        /// sequencia is a long, and unlike most tables here, filial and unidade are required
        /// columns rather than key parts, so a sequencia is unique within grupo and empresa alone.
        /// </summary>
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
        /// <summary>
        /// Required on these int, decimal and DateTime fields never rejects an object, because
        /// value types hold 0 or DateTime.MinValue when unset; the caller must set them explicitly.
        /// </summary>
        [Required(ErrorMessage = "O campo filial não foi definido.")]
        public int filial { get; set; }
        [Required(ErrorMessage = "O campo unidade não foi definido.")]
        public int unidade { get; set; }
        public int? administradorapef { get; set; }
        /// <summary>
        /// None of the string fields carries a StringLength, so validation puts no limit on their
        /// length.
        /// </summary>
        public string idviagemadministradora { get; set; }
        public string documentoviagem { get; set; }
        [Required(ErrorMessage = "O campo viagem não foi definido.")]
        public int viagem { get; set; }
        public string veiculo { get; set; }
        public string categoriaveiculo { get; set; }
        [Required(ErrorMessage = "O campo dtprevisaosaida não foi definido.")]
        public DateTime dtprevisaosaida { get; set; }
        [Required(ErrorMessage = "O campo dtprevisaochegada não foi definido.")]
        public DateTime dtprevisaochegada { get; set; }
        public string paisorigem { get; set; }
        public string uforigem { get; set; }
        public string cidadeorigem { get; set; }
        public string paisdestino { get; set; }
        public string ufdestino { get; set; }
        public string cidadedestino { get; set; }
        /// <summary>
        /// valortotalfrete and valortotalpedagio are both required decimals, kept separate in this
        /// entity.
        /// </summary>
        [Required(ErrorMessage = "O campo valortotalfrete não foi definido.")]
        public decimal valortotalfrete { get; set; }
        [Required(ErrorMessage = "O campo valortotalpedagio não foi definido.")]
        public decimal valortotalpedagio { get; set; }
        [Required(ErrorMessage = "O campo roteirizarvalepedagio não foi definido.")]
        public int roteirizarvalepedagio { get; set; }
        /// <summary>
        /// caminhovalepedagio is an optional string, while roteirizarvalepedagio,
        /// idavoltavalepedagio and formapagamentovalepedagio are required ints.
        /// </summary>
        public string caminhovalepedagio { get; set; }
        [Required(ErrorMessage = "O campo idavoltavalepedagio não foi definido.")]
        public int idavoltavalepedagio { get; set; }
        [Required(ErrorMessage = "O campo formapagamentovalepedagio não foi definido.")]
        public int formapagamentovalepedagio { get; set; }
        public string cnpjcpfcodigofavorecidoadiantamento { get; set; }
        [Required(ErrorMessage = "O campo tipofavorecidoadiantamento não foi definido.")]
        public int tipofavorecidoadiantamento { get; set; }
        [Required(ErrorMessage = "O campo formapagamentoadiantamento não foi definido.")]
        public int formapagamentoadiantamento { get; set; }
        /// <summary>
        /// For the adiantamento, the card number and the agencia and conta strings are optional,
        /// while the int forma, banco and tipo fields are required, so a row can hold card and
        /// deposit details together.
        /// </summary>
        public string numerocartaoadiantamento { get; set; }
        [Required(ErrorMessage = "O campo bancodepositofreteadiantamento não foi definido.")]
        public int bancodepositofreteadiantamento { get; set; }
        public string agenciadepositofreteadiantamento { get; set; }
        public string digitoagenciadepositofreteadiantamento { get; set; }
        public string contadepositofreteadiantamento { get; set; }
        [Required(ErrorMessage = "O campo tipocontadepositofreteadiantamento não foi definido.")]
        public int tipocontadepositofreteadiantamento { get; set; }
        [Required(ErrorMessage = "O campo dtinc não foi definido.")]
        public DateTime dtinc { get; set; }
    }
}
