/*
 * Request settings for getting an access token: the token URL, client id, cliente_secret, scope,
 * and the two integer codes tipo and grant_type.
 */
namespace Repositorio.Entidades.IxlaNorWS.Exportacao
{
    public class envExportarDocumentoGerarToken
    {
        public int tipo { get; set; }
        /// <summary>
        /// grant_type is an int here, so it holds a numeric code and not a text value.
        /// </summary>
        public int grant_type { get; set; }
        public string access_token_url { get; set; }
        public string client_id { get; set; }
        public string cliente_secret { get; set; }
        public string scope { get; set; }
    }
}
