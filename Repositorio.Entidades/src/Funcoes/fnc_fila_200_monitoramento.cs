/*
 * Describes one row of a monitoring list: the document key, its parties, which automatic steps are
 * to be generated and the status text of each, vehicle and driver data, route ends and some
 * trailing counters. It is a plain property bag with no behavior, so every rule lives in whatever
 * fills or reads it. The nullable ints keep an absent value apart from zero, while the
 * non-nullable ints read 0 and the bool reads false when never set.
 */
using System;

namespace Repositorio.Entidades.Funcoes
{
    public class fnc_fila_200_monitoramento
    {
        public bool liberadoviagem { get; set; }
        public string descricao_origem { get; set; }
        public int? origem { get; set; }
        public int? tipodocumento { get; set; }
        public string descricao_tipodocumento { get; set; }
        public int? semaforodocumento { get; set; }
        /// <summary>
        /// Grupo through numero together make up the document key; every part is nullable, so a
        /// partly filled key can be represented.
        /// </summary>
        public int? grupo { get; set; }
        public int? empresa { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? diferenciadornumero { get; set; }
        public int? serie { get; set; }
        public int? numero { get; set; }
        public DateTime? dtcoletar { get; set; }
        public DateTime? dtinclusao { get; set; }
        public string remetente { get; set; }
        public string remetenterazaosocial { get; set; }
        public string destinatario { get; set; }
        public string destinatariorazaosocial { get; set; }
        public string consignatario { get; set; }
        public string redespacho { get; set; }
        public string expedidor { get; set; }
        public string recebedor { get; set; }
        public int? qtdnfe { get; set; }
        public int? qtdnfevincular { get; set; }
        /// <summary>
        /// The twelve gerar flags are plain ints, so a flag that is never set reads 0; the twelve
        /// status_ strings that follow keep the same order, mostly with matching suffixes.
        /// </summary>
        public int gerarpregerenciamentorisco { get; set; }
        public int gerarconhecimento { get; set; }
        public int gerarnotafiscalservico { get; set; }
        public int gerarredespachorecebido { get; set; }
        public int gerarprogramacaoembarque { get; set; }
        public int gerartransporte { get; set; }
        public int gerarmanifesto { get; set; }
        public int gerarafretamento { get; set; }
        public int gerarredespacho { get; set; }
        public int gerargerenciamentorisco { get; set; }
        public int gerarpef { get; set; }
        public int gerarmdfe { get; set; }
        public string status_pregerenciamentorisco { get; set; }
        public string status_cte { get; set; }
        public string status_notafiscalservico { get; set; }
        public string status_redespachorecebido { get; set; }
        public string status_programacaoembarque { get; set; }
        public string status_transporte { get; set; }
        public string status_manifesto { get; set; }
        public string status_afretamento { get; set; }
        public string status_redespacho { get; set; }
        public string status_gerenciamentorisco { get; set; }
        public string status_pef { get; set; }
        public string status_mdfe { get; set; }
        /// <summary>
        /// sequencia is a 64-bit value, unlike the 32-bit numero.
        /// </summary>
        public long sequencia { get; set; }
        public int? usuariocodigoemissor { get; set; }
        /// <summary>
        /// Up to three trailers fit in the fixed slots carreta1 to carreta3; an unused slot stays
        /// null.
        /// </summary>
        public string veiculo { get; set; }
        public string carreta1 { get; set; }
        public string carreta2 { get; set; }
        public string carreta3 { get; set; }
        public string numerofrota { get; set; }
        public string nomemotorista { get; set; }
        public string cpfmotorista { get; set; } 
        /// <summary>
        /// situacaoaverbacao reads 0 when unset, while status_cte_averbacao is a separate string
        /// that reads null.
        /// </summary>
        public int situacaoaverbacao {get;set;}
        public string status_cte_averbacao { get; set; }
        public string atividadeveiculo { get; set; }
        public int documentocarga { get; set; }
        public int agrupador { get; set; }
        public int gerardocumentoautomaticotipovinculonfe { get; set; }
        public int gerardocumentoautomaticobloqueado { get; set; }
        public string centrocustoveiculo { get; set; }
        /// <summary>
        /// ixlanor is non-nullable here, so a missing value cannot be told apart from 0.
        /// </summary>
        public int ixlanor { get; set; }
        public int gerardocumentoapartirxmlmdfe { get; set; }
        public int? tipovinculomdfe { get; set; }
        /// <summary>
        /// Origin and destination are each three free-text fields (cidade, uf, pais), with no codes
        /// attached.
        /// </summary>
        public string cidadeorigem { get; set; }
        public string uforigem { get; set; }
        public string paisorigem { get; set; }
        public string cidadedestino { get; set; }
        public string ufdestino { get; set; }
        public string paisdestino { get; set; }
        public int? trajeto { get; set; }
        public string trajetodescricao { get; set; }
        public int? codtipodocorigem { get; set; }
        public string legtipodocorigem { get; set; }
        /// <summary>
        /// The last four values are nullable ints, so null stays distinct from 0.
        /// </summary>
        public int? logerronaolido { get; set; }
        public int? logavisonaolido { get; set; }
        public int? avadocdiaanteriorgerardoc { get; set; }
        public int? legendalogaviso { get; set; }
    }
}
