using Repositorio.Services.Maintenance;

namespace Services.Properties
{
    /// <summary>
    /// Endereços dos web services SOAP (Services.WS.*), lidos do appSettings do programa em execução,
    /// com o nome do membro como chave.
    /// </summary>
    public sealed class Settings
    {
        #region Atributos
        /// <summary>
        /// The instance holds no state. Every value is read again on each access.
        /// </summary>
        private static readonly Settings defaultInstance = new Settings();
        #endregion Atributos

        #region Propriedades
        public static Settings Default { get { return defaultInstance; } }

        /// <summary>
        /// The key string must equal the member name. Each access reads the parameter again.
        /// </summary>
        public string Services_WS_SolriRa_SolriRa { get { return Ler("Services_WS_SolriRa_SolriRa"); } }

        public string Services_WS_ValePedagio_ValePedagio { get { return Ler("Services_WS_ValePedagio_ValePedagio"); } }
        #endregion Propriedades

        #region Métodos Privados
        private static string Ler(string pChave)
        {
            return ParametroSistemaBase.Ler<string>(pChave, null);
        }
        #endregion Métodos Privados
    }
}
