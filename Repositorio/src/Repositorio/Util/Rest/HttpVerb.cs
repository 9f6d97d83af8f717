namespace Repositorio.Util
{
    /// <summary>
    /// Método HTTP da requisição feita pelo RestCliente.
    /// </summary>
    public enum HttpVerb
    {
        /// <summary>
        /// The member's ToString() becomes the request Method, so names must be uppercase HTTP
        /// verbs.
        /// </summary>
        GET,
        POST
    }
}
