using System;
using System.Configuration;
using Repositorio.DAL.Contexto;
using Repositorio.Services.Maintenance.Enums;

namespace Repositorio.Services.Maintenance
{
    /// <summary>
    /// Parâmetros do serviço IxlaNorWS e das integrações que ele atende (appSettings do programa, chave = nome do membro).
    /// </summary>
    public class IxlaNorWS : ParametroSistemaBase
    {
        #region Propriedades
        /// <summary>
        /// This is computed and has no setter, so it cannot be changed per instance.
        /// </summary>
        public enuCodigoServico CodigoServico { get { return enuCodigoServico.IxlaNorWS; } }
        /// <summary>Endereço base dos serviços EDIWS (DrateVio/EDIWS/*.asmx).</summary>
        public string URLEDIWS { get; set; }
        /// <summary>Milissegundos.</summary>
        public int TimeOutClientWebService { get; set; }
        public bool logDebug { get; set; }
        public bool logError { get; set; }
        public bool logWarning { get; set; }
        public bool logSQL { get; set; }
        #endregion Propriedades

        /// <param name="pTransacao">não usada: os parâmetros vêm do arquivo de configuração</param>
        public IxlaNorWS(string pEventoWindowsLog, string pEventoWindowsFonte, Transacao pTransacao, bool pCarregarBanco = false, LogIncluir pLog = null)
            : base(pEventoWindowsLog, pEventoWindowsFonte)
        {
            URLEDIWS = Ler<string>("URLEDIWS", null);
            TimeOutClientWebService = Ler("TimeOutClientWebService", 600000);
            logDebug = Ler("logDebug", false);
            // Only logError defaults to on, the same defaults LogIncluir uses when it reads the
            // keys itself.
            logError = Ler("logError", true);
            logWarning = Ler("logWarning", false);
            logSQL = Ler("logSQL", false);
        }

        /// <summary>
        /// Valor do parâmetro pNome do appSettings (pValorPadrao quando ausente), convertido conforme pFormato.
        /// </summary>
        public object BuscarParametro(Transacao pTransacao, enuCodigoServico pCodigoServico, enuFormatoCampo pFormato, string pNome, string pValorPadrao)
        {
            // The text is read even for Boolean, which then reads the key again with a bool
            // default.
            string _Valor = Ler(pNome, pValorPadrao);
            switch (pFormato)
            {
                case enuFormatoCampo.Boolean:
                    // Convert.ToBoolean(null) gives false; any default other than "true"/"false"
                    // (case-insensitive) throws FormatException.
                    return Ler(pNome, Convert.ToBoolean(pValorPadrao));
                case enuFormatoCampo.Inteiro:
                    // A missing value with a null default gives 0; non-numeric text throws
                    // FormatException.
                    return Convert.ToInt32(_Valor);
                default:
                    return _Valor;
            }
        }
    }
}
