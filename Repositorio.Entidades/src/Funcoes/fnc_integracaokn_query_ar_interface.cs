/*
 * Holds one flat row of interface data: a note and company and branch codes, a primary document
 * block with its exchange rate, three further blocks suffixed 1 to 3, then party, invoice,
 * currency, amount and classification fields. It has only auto-properties, so every value comes
 * from and goes to outside code. Dates, ids and most amounts are nullable, while several
 * amount-like values are strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_integracaokn_query_ar_interface
     {

        public string Observacao { get; set; }

        public string CompanyCode { get; set; }

        public string Branch { get; set; }

        /// <summary>
        /// The primary block has eight nullable ints, TipoDocumento through
        /// NumeroSequenciaDocumento; unlike the suffixed blocks, it has no issuer code, issue date
        /// or item number.
        /// </summary>
        public System.Nullable<int> TipoDocumento { get; set; }

        public System.Nullable<int> GrupoDocumento { get; set; }

        public System.Nullable<int> EmpresaDocumento { get; set; }

        public System.Nullable<int> FilialDocumento { get; set; }

        public System.Nullable<int> UnidadeDocumento { get; set; }

        public System.Nullable<int> DiferenciadorNumeroDocumento { get; set; }

        public System.Nullable<int> SerieDocumento { get; set; }

        public System.Nullable<int> NumeroSequenciaDocumento { get; set; }

        /// <summary>
        /// ValorCambioEmissao is a nullable decimal following the primary block, and it may be
        /// null.
        /// </summary>
        public System.Nullable<decimal> ValorCambioEmissao { get; set; }

        /// <summary>
        /// Block 1 has eleven members, including NumeroSequenciaItem1, while blocks 2 and 3 stop at
        /// NumeroSequenciaDocumento with ten each.
        /// </summary>
        public System.Nullable<int> TipoDocumento1 { get; set; }

        public System.Nullable<int> GrupoDocumento1 { get; set; }

        public System.Nullable<int> EmpresaDocumento1 { get; set; }

        public System.Nullable<int> FilialDocumento1 { get; set; }

        public System.Nullable<int> UnidadeDocumento1 { get; set; }

        public string CnpjCpfCodigoEmissorDocumento1 { get; set; }

        public System.Nullable<DateTime> DtEmissaoDocumento1 { get; set; }

        public System.Nullable<int> DiferenciadorNumeroDocumento1 { get; set; }

        public System.Nullable<int> SerieDocumento1 { get; set; }

        public System.Nullable<int> NumeroSequenciaDocumento1 { get; set; }

        public System.Nullable<int> NumeroSequenciaItem1 { get; set; }

        public System.Nullable<int> TipoDocumento2 { get; set; }

        public System.Nullable<int> GrupoDocumento2 { get; set; }

        public System.Nullable<int> EmpresaDocumento2 { get; set; }

        public System.Nullable<int> FilialDocumento2 { get; set; }

        public System.Nullable<int> UnidadeDocumento2 { get; set; }

        public string CnpjCpfCodigoEmissorDocumento2 { get; set; }

        public System.Nullable<DateTime> DtEmissaoDocumento2 { get; set; }

        public System.Nullable<int> DiferenciadorNumeroDocumento2 { get; set; }

        public System.Nullable<int> SerieDocumento2 { get; set; }

        public System.Nullable<int> NumeroSequenciaDocumento2 { get; set; }

        public System.Nullable<int> TipoDocumento3 { get; set; }

        public System.Nullable<int> GrupoDocumento3 { get; set; }

        public System.Nullable<int> EmpresaDocumento3 { get; set; }

        public System.Nullable<int> FilialDocumento3 { get; set; }

        public System.Nullable<int> UnidadeDocumento3 { get; set; }

        public string CnpjCpfCodigoEmissorDocumento3 { get; set; }

        public System.Nullable<DateTime> DtEmissaoDocumento3 { get; set; }

        public System.Nullable<int> DiferenciadorNumeroDocumento3 { get; set; }

        public System.Nullable<int> SerieDocumento3 { get; set; }

        public System.Nullable<int> NumeroSequenciaDocumento3 { get; set; }

        /// <summary>
        /// The external-system key and client code are strings, kept separate from the local
        /// CnpjCpfCodigo below.
        /// </summary>
        public string PkSistemaExterno { get; set; }

        /// <summary>
        /// DebtorOrCreditor and its code are free strings, and this class enforces no set of
        /// allowed values.
        /// </summary>
        public string DebtorOrCreditor { get; set; }

        public string DebtorOrCreditorCode { get; set; }

        public string CodigoClienteSistemaExterno { get; set; }

        public string CnpjCpfCodigo { get; set; }

        public string RazaoSocial { get; set; }

        public string InvoiceNo { get; set; }

        /// <summary>
        /// InvoiceDate and DueDate are nullable DateTime values, not strings as the date fields are
        /// in the export record of this namespace.
        /// </summary>
        public System.Nullable<DateTime> InvoiceDate { get; set; }

        public System.Nullable<DateTime> DueDate { get; set; }

        public string MoedaCodigoIso { get; set; }

        /// <summary>
        /// The original-currency value is a nullable decimal, but ValorMoedaLocal is a string, so
        /// the two cannot be compared without parsing.
        /// </summary>
        public System.Nullable<decimal> ValorMoedaOriginal { get; set; }

        public string ValorMoedaLocal { get; set; }

        public System.Nullable<decimal> ValorDetalhe { get; set; }

        public string CodigoDetalhe { get; set; }

        /// <summary>
        /// InvoiceCreditNoteFlag and TipoNotaFactura are strings; any flag values are decided
        /// outside this class.
        /// </summary>
        public string InvoiceCreditNoteFlag { get; set; }

        public string TipoNotaFactura { get; set; }

        public string Documento { get; set; }

        public string FileNumber { get; set; }

        public string NumeroDocumento { get; set; }

        public string FaturaNumero { get; set; }

        /// <summary>
        /// TransactionType is a nullable int here, while ItemType stays a string.
        /// </summary>
        public System.Nullable<int> TransactionType { get; set; }

        public string ItemType { get; set; }

        /// <summary>
        /// Cancelamento is a nullable int rather than a bool, so null, zero and other values are
        /// all possible.
        /// </summary>
        public System.Nullable<int> Cancelamento { get; set; }

        public string ItemChargeCode { get; set; }

        public string ItemAccountCode { get; set; }

        /// <summary>
        /// ValorSubstituicaoTributaria is a nullable decimal and may be null.
        /// </summary>
        public System.Nullable<decimal> ValorSubstituicaoTributaria { get; set; }

        public string FileInterCompany { get; set; }

        /// <summary>
        /// NumeroColeta and NumeroCteSubstituto are nullable ints, while NumeroCte_Origem at the
        /// end is a string.
        /// </summary>
        public System.Nullable<int> NumeroColeta { get; set; }

        public System.Nullable<int> NumeroCteSubstituto { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// DeParaTipoCusto is text, whereas the voucher record's TipoCusto is a nullable int.
        /// </summary>
        public string DeParaTipoCusto { get; set; }

        public string NumeroCte_Origem { get; set; }




     }

}
