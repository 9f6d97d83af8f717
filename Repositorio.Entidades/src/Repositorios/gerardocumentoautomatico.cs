/*
 * Maps manutencao.gerardocumentoautomatico, one row per application-assigned sequencia. Each row
 * describes a source document through nullable identity columns (grupo through numero) or a
 * chaveacesso, plus one int per document kind under a gerar prefix. No validation attributes are
 * declared, so every non-nullable int defaults to 0 when unset and dtinc to DateTime.MinValue.
 * Nothing here limits the length of chaveacesso. The coleta, conhecimento and controleemissao
 * tables also start their keys with a long sequencia.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("gerardocumentoautomatico", Schema = "manutencao")]
    public class gerardocumentoautomatico
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia
        { get; set; }


        public int origem
        { get; set; }


        public int? tipodocumento
        { get; set; }


        public int? grupo
        { get; set; }


        public int? empresa
        { get; set; }


        public int? filial
        { get; set; }


        public int? unidade
        { get; set; }


        public int? diferenciadornumero
        { get; set; }


        public int? serie
        { get; set; }


        public int? numero
        { get; set; }


        /// <summary>
        /// Unlike the chaveacesso in gerarcoletaautomatico, this one has neither Required nor a
        /// 44-character cap.
        /// </summary>
        public string chaveacesso
        { get; set; }


        public int gerarconhecimento
        { get; set; }


        public int gerarnotafiscalservico
        { get; set; }


        public int gerarcrt
        { get; set; }


        public int gerarredespachorecebido
        { get; set; }


        public int gerarrecibo
        { get; set; }


        public int gerarmanifesto
        { get; set; }


        public int gerarpef
        { get; set; }


        public int gerarmdfe
        { get; set; }


        public int gerargerenciamentorisco
        { get; set; }


        public int gerarredespacho
        { get; set; }


        public int usuariocodigoemissor
        { get; set; }


        /// <summary>
        /// Has no Required and no nullable type, so a row saved without a date stores
        /// DateTime.MinValue.
        /// </summary>
        public DateTime dtinc
        { get; set; }


        public int agrupador
        { get; set; }


        public int gerarprogramacaoembarque
        { get; set; }


        public int gerartransporte
        { get; set; }


        public int gerarafretamento
        { get; set; }


        public int ixlanor
        { get; set; }


        public int gerardocumentoapartirxmlmdfe
        { get; set; }


        public int gerarprogramacaoembarquevazio
        { get; set; }


        public int gerarmic
        { get; set; }
    }
}
