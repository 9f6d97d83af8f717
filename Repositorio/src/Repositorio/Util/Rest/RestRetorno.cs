namespace Repositorio.Util
{
    /// <summary>
    /// Retorno de uma requisição do RestCliente.
    /// </summary>
    public class RestRetorno
    {
        #region Propriedades
        /// <summary>
        /// Sucesso quando o servidor respondeu com código 2xx; Erro nos demais casos.
        /// </summary>
        public SituacaoRetorno situacao { get; set; }

        /// <summary>
        /// Sucesso: o corpo da resposta. Erro: o código HTTP, a descrição e o corpo da resposta.
        /// </summary>
        public string descricaoRetorno { get; set; }
        #endregion Propriedades
    }
}
