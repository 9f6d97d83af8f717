namespace Repositorio.Util
{
    /// <summary>
    /// Parâmetro adicional de uma requisição do RestCliente.
    /// </summary>
    public class RestParametro
    {
        #region Propriedades
        /// <summary>
        /// Only Cabecalho is used. A null valor is sent as an empty header.
        /// </summary>
        public TipoParametro tipo { get; set; }

        public string nome { get; set; }

        public string valor { get; set; }
        #endregion Propriedades
    }
}
