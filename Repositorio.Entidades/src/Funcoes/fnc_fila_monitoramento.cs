using System;

namespace Repositorio.Entidades.Funcoes
{
    /// <summary>
    /// A narrower counterpart of fnc_fila_200_monitoramento. The shared members keep the same names
    /// and types, except logerronaolido and logavisonaolido.
    /// </summary>
    public class fnc_fila_monitoramento
    {
        public bool liberadoviagem { get; set; }
        public string descricao_origem { get; set; }
        public int? origem { get; set; }
        public int? tipodocumento { get; set; }
        public string descricao_tipodocumento { get; set; }
        public int? semaforodocumento { get; set; }
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? diferenciadornumero { get; set; }
        public int? serie { get; set; }
        public int? numero { get; set; }
        /// <summary>
        /// Nullable, so an absent date is null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? dtcoletar { get; set; }
        public string remetente { get; set; }
        public string destinatario { get; set; }
        public string consignatario { get; set; }
        public string redespacho { get; set; }
        public string expedidor { get; set; }
        public string recebedor { get; set; }
        public int? qtdnfe { get; set; }
        public int? qtdnfevincular { get; set; }
        /// <summary>
        /// These flags are int rather than int?, so an unset flag reads as 0.
        /// </summary>
        public int gerarconhecimento { get; set; }
        public int gerarnotafiscalservico { get; set; }
        public int gerarmanifesto { get; set; }
        public int gerarredespacho { get; set; }
        public int gerargerenciamentorisco { get; set; }
        public int gerarpef { get; set; }
        public int gerarmdfe { get; set; }
        public string status_cte { get; set; }
        public string status_notafiscalservico { get; set; }
        public string status_manifesto { get; set; }
        public string status_redespacho { get; set; }
        public string status_gerenciamentorisco { get; set; }
        public string status_pef { get; set; }
        public string status_mdfe { get; set; }
        public long sequencia { get; set; }
        public int? usuariocodigoemissor { get; set; }
        public string veiculo { get; set; }
        public string numerofrota { get; set; }
        public string nomemotorista { get; set; }
        /// <summary>
        /// Kept as a string so that leading zeros survive, which a numeric type would drop.
        /// </summary>
        public string cpfmotorista { get; set; } 
        public int situacaoaverbacao {get;set;}
        public string status_cte_averbacao { get; set; }
        public string atividadeveiculo { get; set; }
        public int documentocarga { get; set; }
        public int agrupador { get; set; }
        public int gerardocumentoautomaticotipovinculonfe { get; set; }
        public int gerardocumentoautomaticobloqueado { get; set; }
        public string centrocustoveiculo { get; set; }
        /// <summary>
        /// A plain int, so a null source value cannot be held and an unset value reads as 0.
        /// </summary>
        public int logerronaolido { get; set; }
        public int logavisonaolido { get; set; }
    }
}
