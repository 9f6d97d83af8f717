namespace Repositorio.Entidades.Funcoes
{
    using System;

    /// <summary>
    /// Linha de fnc_exportacaodocumento_retornar_horarioexecucao(): um horário de exportação de documento vencido, com um
    /// dos destinos do documento.
    /// </summary>
    public class fnc_exportacaodocumento_retornar_horarioexecucao
    {
        /// <summary>
        /// There is one row per destination, so idexportacaodocumento and
        /// idexportacaodocumentohorario repeat when a document has several destinations.
        /// </summary>
        public long idexportacaodocumento { get; set; }
        public long idexportacaodocumentohorario { get; set; }
        public long idexportacaodocumentodestino { get; set; }
        /// <summary>Gerador: 1 função do banco, 2 relatório Latromi, 3 Caquedi.</summary>
        public int tipogerador { get; set; }
        public string nomearquivo { get; set; }
        /// <summary>
        /// This is never null, unlike the scope and sequence fields below.
        /// </summary>
        public DateTime datahoraexecucao { get; set; }
        /// <summary>
        /// These fields are nullable, so code reading these rows must handle a missing grupo,
        /// empresa, filial or unidade.
        /// </summary>
        public Nullable<int> grupo { get; set; }
        public Nullable<int> empresa { get; set; }
        public Nullable<int> filial { get; set; }
        public Nullable<int> unidade { get; set; }
        public Nullable<int> sequenciacliente { get; set; }
        /// <summary>
        /// This is held as a long, wider than the int sequence fields around it.
        /// </summary>
        public Nullable<long> sequenciaarquivo { get; set; }
        public Nullable<int> sequenciainicialcliente { get; set; }
        public string cnpjcpfcodigo { get; set; }
        public string url { get; set; }
        public string urltipoarquivogerado { get; set; }
        /// <summary>exportacaodocumento_destino.emailmodoenvioanexo: 1 anexo, 2 link.</summary>
        public Nullable<int> emailmodoenvioanexo { get; set; }
        /// <summary>exportacaodocumento_destino.tipo (o tipoenvio da exportação: 1 diretório, 2 e-mail, 3 FTP).</summary>
        public Nullable<int> tipoexportacao { get; set; }
    }
}
