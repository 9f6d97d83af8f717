using System;
using System.Configuration;
using System.Globalization;

namespace Repositorio.Services.Maintenance
{
    /// <summary>
    /// Base das classes de parâmetros dos serviços: lê os appSettings do arquivo de configuração do programa em execução,
    /// com o nome do membro como chave.
    /// </summary>
    public abstract class ParametroSistemaBase
    {
        public string EventoWindowsLog { get; protected set; }
        public string EventoWindowsFonte { get; protected set; }

        protected ParametroSistemaBase(string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
        }

        /// <summary>Valor da chave do appSettings; pPadrao quando ausente ou vazia. Booleanos: "1", "true" ou "S" ligam.</summary>
        internal static T Ler<T>(string pChave, T pPadrao)
        {
            // AppSettings gives null for a missing key. Blank or whitespace-only values also fall
            // back to pPadrao.
            string _Valor = ConfigurationManager.AppSettings[pChave];
            if (string.IsNullOrWhiteSpace(_Valor))
                return pPadrao;
            // Unwraps Nullable, so an int? target converts as int. Convert.ChangeType cannot
            // target Nullable<T> itself.
            var _Tipo = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            // Any other text, such as "0", "false" or "N", reads as false. It never throws.
            if (_Tipo == typeof(bool))
                return (T)(object)(_Valor.Trim() == "1" || _Valor.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || _Valor.Trim().Equals("S", StringComparison.OrdinalIgnoreCase));
            // Invariant culture makes "1.5" parse the same on every machine. Unparsable text
            // throws out of the calling constructor.
            return (T)Convert.ChangeType(_Valor.Trim(), _Tipo, CultureInfo.InvariantCulture);
        }
    }
}
