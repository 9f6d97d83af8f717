namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    /// <summary>
    /// The three id fields carry the same names as those in retQueryRequestQueryListRequest.
    /// identificadorresultado uses "yyyyMMddHHmmss", always 14 digits, at second precision, while
    /// dtexecucao stops at minutes.
    /// </summary>
    public class envQueryResult
    {
        public int idcliente { get; set; }

        public long idsolicitacaoquery { get; set; }

        public long idsolicitacaoqueryhorario { get; set; }

        public long idsolicitacaoqueryhorariostatus { get; set; }

        /// <summary>
        /// Início da execução, "yyyyMMddHHmmss".
        /// </summary>
        public string identificadorresultado { get; set; }

        /// <summary>
        /// 2 = Executado, 3 = Erro, 4 = Enviado parcialmente (paginação).
        /// </summary>
        public int situacao { get; set; }

        public string mensagemerro { get; set; }

        public int pagina { get; set; }

        /// <summary>
        /// Linhas do resultado em JSON, em base64 (UTF-8).
        /// </summary>
        public string jsonresultadoquery { get; set; }

        /// <summary>
        /// "yyyy-MM-ddTHH:mm"
        /// </summary>
        public string dtexecucao { get; set; }

        public string tempoexecucao { get; set; }
    }
}
