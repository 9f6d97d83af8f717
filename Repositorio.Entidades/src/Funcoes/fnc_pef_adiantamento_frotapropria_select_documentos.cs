/*
 * Describes one document line: its kind, a key of grupo, empresa, filial, unidade, diferenciador,
 * serie and numero, the issuer and parties, weights and quantity, goods values and calculation
 * data, and chaveAcesso. Every value is a settable property with no logic, so non-nullable numbers
 * read 0 when unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Repositorio.Entidades.IxlaNorWS.PEF;

namespace Repositorio.Entidades.Funcoes
{
    public class fnc_pef_adiantamento_frotapropria_select_documentos
    {
        /// <summary>
        /// tipoDocumento uses the TipoDocumento type from the PEF namespace, while tipoCalculo
        /// further down is a plain int.
        /// </summary>
        public TipoDocumento tipoDocumento { get; set; }
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int filial { get; set; }
        public int unidade { get; set; }
        public int? diferenciadorNumero { get; set; }
        public string cnpjcpfCodigoEmissor { get; set; }
        public DateTime? dtEmissao { get; set; }
        public int? serie { get; set; }
        public int numero { get; set; }
        public int sequencialDocumento { get; set; }
        /// <summary>
        /// peso, pesoCubado and quantidade are nullable decimals, while both valorMercadoria values
        /// read 0 when unset.
        /// </summary>
        public decimal? pesoCubado { get; set; }
        public decimal? peso { get; set; }
        public decimal? quantidade { get; set; }
        public decimal valorMercadoria { get; set; }
        public string tomadorServico { get; set; }
        public string serieSigla { get; set; }
        public string codigoNaturezaMercadoria { get; set; }
        public string especieMercadoria { get; set; }
        public decimal valorMercadoriaPorUnidade { get; set; }
        public int unidadeMedidaMercadoria { get; set; }
        public int tipoCalculo { get; set; }
        public string chaveAcesso { get; set; }
        /// <summary>
        /// This property is separate from cnpjcpfCodigoEmissor and is not a case variant of it.
        /// </summary>
        public string cnpjcpfcodigoemissordocumento { get; set; }
        public string cnpjcpfcodigoremetente { get; set; }
        public string cnpjcpfcodigodestinatario { get; set; }
        public string cnpjcpfcodigoconsignatario { get; set; }
    }
}
