/*
 * Carries one flat record with no behaviour: only public auto-properties, each set and read by
 * outside code. The fields fall into three parallel blocks of document values (unsuffixed,
 * suffixed 1 and suffixed 2), a status block, and a long run of text fields, most with English
 * names. Nullable numbers and dates let a missing value stay null instead of turning into 0 or
 * DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_exporta_registro_ap_154
     {
				/// <summary>
				/// Together with the fields down to NumeroSequenciaItem, this opens a block of
				/// eleven values. The blocks suffixed 1 and 2 repeat the same eleven names and
				/// types, so a change to one block usually needs the same change in the others.
				/// </summary>
				public System.Nullable<int> TipoDocumento { get; set; }

				public System.Nullable<int> GrupoDocumento { get; set; }

				public System.Nullable<int> EmpresaDocumento { get; set; }

				public System.Nullable<int> FilialDocumento { get; set; }

				public System.Nullable<int> UnidadeDocumento { get; set; }

				public string CnpjCpfCodigoEmissorDocumento { get; set; }

				public System.Nullable<DateTime> DtEmissaoDocumento { get; set; }

				public System.Nullable<int> DiferenciadorNumeroDocumento { get; set; }

				public System.Nullable<int> SerieDocumento { get; set; }

				public System.Nullable<int> NumeroSequenciaDocumento { get; set; }

				public System.Nullable<int> NumeroSequenciaItem { get; set; }

				/// <summary>
				/// CnpjCpfCodigoDocumento sits between the blocks and has no suffixed counterpart,
				/// so it belongs to none of the three repeated sets.
				/// </summary>
				public string CnpjCpfCodigoDocumento { get; set; }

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

				public System.Nullable<int> NumeroSequenciaItem2 { get; set; }

				public string Mensagem { get; set; }

				public string MensagemComplemento { get; set; }

				/// <summary>
				/// Erro is a nullable int here, not a bool, so null, zero and any other value are
				/// all possible; the class gives none of them a meaning.
				/// </summary>
				public System.Nullable<int> Erro { get; set; }

				public System.Nullable<int> LoteAccrual { get; set; }

				public System.Nullable<int> LoteExportado { get; set; }

				public System.Nullable<int> AtivoInativo { get; set; }

				public string Pk_Documento { get; set; }

				/// <summary>
				/// From here to LCYAmountTot every field is a string, including amounts, rates,
				/// decimal places, dates and times, so any arithmetic or date handling needs the
				/// caller to parse them first.
				/// </summary>
				public string CompanyCode { get; set; }

				public string GeneratedFrom { get; set; }

				public string TransactionType { get; set; }

				public string AccountType { get; set; }

				public string AccountCode { get; set; }

				public string AbbreviatedName { get; set; }

				public string ItemType { get; set; }

				public string ItemNo { get; set; }

				public string ChargeLineNo { get; set; }

				public string ItemDate { get; set; }

				public string DueDate { get; set; }

				public string ItemCurrencyCode { get; set; }

				public string ExchangeRate { get; set; }

				public string CommunicationRef { get; set; }

				public string TrafficReference { get; set; }

				public string FileNo { get; set; }

				public string ChargeCode { get; set; }

				public string LCYAmount { get; set; }

				public string FCYAmount { get; set; }

				public string ItemCcyDecPlace { get; set; }

				public string LocalCyyDecPlace { get; set; }

				public string VATIndicator { get; set; }

				public string VATPercentage { get; set; }

				public string VATAmountLCY { get; set; }

				public string VATAmountFCT { get; set; }

				public string Reference { get; set; }

				public string IntercompanyCode { get; set; }

				public string BranchCode { get; set; }

				public string CentreCode { get; set; }

				public string CreationDate { get; set; }

				public string CreationTime { get; set; }

				public string CreateBy { get; set; }

				public string LCYAmountTot { get; set; }

				public string SituacaoPEF { get; set; }

				public string TipoCusto { get; set; }

				/// <summary>
				/// A plain bool, so an unset value reads as false and cannot be told apart from an
				/// explicit false, unlike the nullable LoteAccrual.
				/// </summary>
				public bool PossuiLoteAccrual { get; set; }

				/// <summary>
				/// The only decimal in the record, and it may be null.
				/// </summary>
				public System.Nullable<decimal> ValorContratoAfretamento { get; set; }

				/// <summary>
				/// Kept beside ItemDate and CompanyCode as separate strings; nothing here keeps the
				/// two pairs in step.
				/// </summary>
				public string ItemDateXml { get; set; }

				public string CompanyCodeXml { get; set; }




     }

}
