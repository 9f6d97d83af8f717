using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Flat voucher row: a detail type and cancellation indicator, seven nullable ints from
     /// GrupoDocumento through NumeroDocumento, a supplier code, cost type, document id and type,
     /// then a header and line part with company, date, description, file, category, creditor,
     /// amount type, amount and account fields.
     /// </summary>
     public class fnc_integracaokn_query_glvoucher_interface
     {

        public string TipoDetail { get; set; }

        public string IndicadorEmissaoCancelado { get; set; }

        public System.Nullable<int> GrupoDocumento { get; set; }

        public System.Nullable<int> EmpresaDocumento { get; set; }

        public System.Nullable<int> FilialDocumento { get; set; }

        public System.Nullable<int> UnidadeDocumento { get; set; }

        public System.Nullable<int> DiferenciadorNumeroDocumento { get; set; }

        public System.Nullable<int> SerieDocumento { get; set; }

        public System.Nullable<int> NumeroDocumento { get; set; }

        public string CnpjCpfCodigoFornecedor { get; set; }

        public System.Nullable<int> TipoCusto { get; set; }

        /// <summary>
        /// PK_Documento and TipoCusto are nullable ints here, whereas the export record holds its
        /// Pk_Documento as a string.
        /// </summary>
        public System.Nullable<int> PK_Documento { get; set; }

        public System.Nullable<int> TipoDocumento { get; set; }

        /// <summary>
        /// TotalDebitLCAmount and LCAmount are strings, so they must be parsed before any summing;
        /// QtdRegDetalhamento is a nullable int.
        /// </summary>
        public string TotalDebitLCAmount { get; set; }

        public System.Nullable<int> QtdRegDetalhamento { get; set; }

        public string CompanyCode { get; set; }

        /// <summary>
        /// VoucherDate is the only non-nullable field and reads as DateTime.MinValue when unset.
        /// </summary>
        public System.DateTime VoucherDate { get; set; }

        public string Description { get; set; }

        public string JobFileNO { get; set; }

        public string ChargeCategory { get; set; }

        public string FSLCreditor { get; set; }

        public string DebitCreditAmountType { get; set; }

        public string LCAmount { get; set; }

        public string GlAccountCode { get; set; }

        public string GlParticular1 { get; set; }




     }

}
