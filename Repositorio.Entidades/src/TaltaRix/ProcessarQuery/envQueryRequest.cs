using System.Collections.Generic;

namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    /// <summary>
    /// Dates go as preformatted strings, so the caller fixes format and time zone.
    /// tamanhototalbancodados is long because int tops out at 2,147,483,647 bytes, about 2 GB.
    /// </summary>
    public class envQueryRequest
    {
        public int idcliente { get; set; }

        /// <summary>
        /// "yyyy-MM-ddTHH:mm"
        /// </summary>
        public string datahoracliente { get; set; }

        /// <summary>
        /// versão.release.subrelease
        /// </summary>
        public string versaojetclass { get; set; }

        /// <summary>
        /// Tamanho do banco de dados, em bytes.
        /// </summary>
        public long tamanhototalbancodados { get; set; }

        public List<envQueryRequestStatusServico> statusservico { get; set; }
    }
}
