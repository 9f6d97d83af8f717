/*
 * Describes one parcela: its key, the payable and parcela sequences, payment form with bank or
 * card data, amount, due and payment dates, identifiers and status values, all as settable
 * properties with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Repositorio.Entidades.IxlaNorWS.PEF;

namespace Repositorio.Entidades.Funcoes
{
    public class fnc_pef_adiantamento_frotapropria_select_parcelas
    {
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }      
        public int sequenciaContaaPagar { get; set; }
        public int sequencialParcela { get; set; }
        public int formaPagamento { get; set; }
        public int? banco { get; set; }
        public string agencia { get; set; }
        public string agenciaSemDigito { get; set; }
        public string digitoAgencia { get; set; }
        public string conta { get; set; }
        public string contaSemDigito { get; set; }
        public string digitoConta { get; set; }
        public int tipoConta { get; set; }
        public string numeroCartao { get; set; }
        public decimal valor { get; set; }
        public DateTime dtVencimento { get; set; }
        /// <summary>
        /// dtVencimento is non-nullable and reads DateTime.MinValue if unset; dtPagamento is
        /// nullable.
        /// </summary>
        public DateTime? dtPagamento { get; set; }
        public long idParcelaPef { get; set; }
        /// <summary>
        /// tipoCalculo is typed with TipoCalculo from the PEF namespace, unlike the int of the same
        /// name in the documentos class.
        /// </summary>
        public TipoCalculo tipoCalculo { get; set; }
        public int tipoParcela { get; set; }
        public string situacaoPefAdministradora { get; set; }
        public int situacaoPefInterno { get; set; }
        public int valeAbastecimento { get; set; }
        public string cnpjIPEFResponsavelPagamento { get; set; }
        public int? tipoEfetivacaoParcela { get; set; }

        public string idParcelaAdministradora { get; set; }

        /// <summary>
        /// sequenciaParcela is a nullable property separate from the int sequencialParcela above;
        /// the two names differ by one letter.
        /// </summary>
        public int? sequenciaParcela { get; set; }
    }
}
