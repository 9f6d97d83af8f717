namespace Repositorio.Entidades.Helpers.ExportacaoGerarToken
{
    /// <summary>
    /// Names follow the OAuth 2.0 token response fields, so binding by name needs these exact
    /// spellings. expires_in stays null when omitted.
    /// </summary>
    public class retJSONOAuth2
    {
        /// <summary>
        /// Bearer
        /// </summary>
        public string token_type { get; set; }

        /// <summary>
        /// Chave Token
        /// </summary>
        public string access_token { get; set; }

        /// <summary>
        /// Segundos para expirar o token
        /// </summary>
        public int? expires_in { get; set; }
    }
}
