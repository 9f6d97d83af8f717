namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    public class retQueryRequestQueryListRequest
    {
        public long idsolicitacaoquery { get; set; }

        public long idsolicitacaoqueryhorario { get; set; }

        public long idsolicitacaoqueryhorariostatus { get; set; }

        /// <summary>
        /// SQL em base64 (UTF-8).
        /// </summary>
        public string query { get; set; }

        /// <summary>
        /// CommandTimeout, em segundos.
        /// </summary>
        public int timeout { get; set; }

        /// <summary>
        /// 1 = Paginar o resultado.
        /// </summary>
        public int paginar { get; set; }

        /// <summary>
        /// Rows per page, meaningful only when paginar is 1: 1000 rows at 250 per page gives 4
        /// pages.
        /// </summary>
        public int quantidaderegistropagina { get; set; }
    }
}
