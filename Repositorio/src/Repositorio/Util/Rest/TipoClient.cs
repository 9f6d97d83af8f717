namespace Repositorio.Util
{
    /// <summary>
    /// Tipo de cliente que o RestCliente simula na requisição.
    /// Web: requisição de navegador, aceita qualquer tipo de retorno.
    /// WebService: requisição entre sistemas, aceita somente o mesmo tipo de conteúdo que envia.
    /// </summary>
    public enum TipoClient
    {
        Web,
        WebService
    }
}
