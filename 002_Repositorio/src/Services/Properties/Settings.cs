using System;
using System.Configuration;
using System.Reflection;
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
        private static readonly Settings defaultInstance = new Settings();
        #endregion Atributos

        #region Propriedades
        public static Settings Default { get { return defaultInstance; } }

        public string Services_WS_SolriRa_SolriRa { get { return Ler("Services_WS_SolriRa_SolriRa"); } }

        public string Services_WS_ValePedagio_ValePedagio { get { return Ler("Services_WS_ValePedagio_ValePedagio"); } }
        #endregion Propriedades

        #region Métodos Públicos
        /// <summary>
        /// No Mono, o construtor do primeiro SoapHttpClientProtocol inicia o HttpRuntime, que troca o sistema de configuração
        /// do processo pelo da Web: daí em diante o ConfigurationManager não vê mais o appSettings nem o connectionStrings do
        /// programa (mono/mono#20205). Volta ao sistema de configuração do programa; fora do Mono não faz nada.
        /// </summary>
        public static void RestaurarConfiguracaoPrograma()
        {
            FieldInfo _Campo = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object _Atual = (Type.GetType("Mono.Runtime") != null && _Campo != null ? _Campo.GetValue(null) : null);
            if (_Atual == null || _Atual.GetType().Name != "HttpConfigurationSystem")
            {
                return;
            }

            Type _Cliente = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem");
            typeof(ConfigurationManager).GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new[] { Activator.CreateInstance(_Cliente, true) });
        }
        #endregion Métodos Públicos

        #region Métodos Privados
        private static string Ler(string pChave)
        {
            RestaurarConfiguracaoPrograma();
            return ParametroSistemaBase.Ler<string>(pChave, null);
        }
        #endregion Métodos Privados
    }
}
