using System;
using System.Diagnostics;
using System.Text;

namespace Repositorio.Util
{
    /// <summary>
    /// Grava eventos no log de eventos do sistema (System.Diagnostics.EventLog).
    /// Quando o log de eventos não está disponível (sem permissão para criar a fonte, ou o Mono sem
    /// MONO_EVENTLOG_TYPE configurado, cujo log de eventos descarta tudo), o texto vai para Console.Error.
    /// Nunca lança exceção.
    /// </summary>
    public static class EventoWindows
    {
        #region Constantes
        /// <summary>O log de eventos do Windows aceita até 31839 caracteres por entrada.</summary>
        private const int TamanhoMaximoMensagem = 31000;
        private const string LogPadrao = "Application";
        private const string FontePadrao = "Repositorio";
        private const string VariavelTipoEventLogMono = "MONO_EVENTLOG_TYPE";
        #endregion Constantes

        #region Métodos públicos
        /// <summary>
        /// Grava uma entrada no log pLog com a fonte pFonte. O texto é pMensagem seguido da exceção
        /// (tipo, mensagem, exceções internas e pilha), qualquer um dos dois pode ser nulo.
        /// </summary>
        public static void GravarEvento(string pLog, string pFonte, string pMensagem, EventLogEntryType pTipo, Exception pException)
        {
            try
            {
                // A blank log or source falls back to Application or Repositorio.
                string _Log = string.IsNullOrWhiteSpace(pLog) ? LogPadrao : pLog.Trim();
                string _Fonte = string.IsNullOrWhiteSpace(pFonte) ? FontePadrao : pFonte.Trim();
                string _Texto = MontarTexto(pMensagem, pException);

                // GravarEventLog is tried only when the log is usable; if it fails it has already
                // written a warning to the console, and the text follows it there.
                if (!EventLogDisponivel() || !GravarEventLog(_Log, _Fonte, _Texto, pTipo))
                    GravarConsole(_Log, _Fonte, _Texto, pTipo);
            }
            catch
            {
                // O registro de eventos é o último recurso: nunca propaga erro.
            }
        }
        #endregion Métodos públicos

        #region Métodos privados
        private static string MontarTexto(string pMensagem, Exception pException)
        {
            var _Texto = new StringBuilder();
            if (!string.IsNullOrEmpty(pMensagem))
                _Texto.Append(pMensagem);
            if (pException != null)
            {
                if (_Texto.Length > 0)
                    _Texto.AppendLine();
                _Texto.Append(pException.ToString());
            }
            if (_Texto.Length == 0)
                _Texto.Append("(sem mensagem)");
            // 31000 characters plus "..." is 31003, still under the event log's per-entry limit.
            if (_Texto.Length > TamanhoMaximoMensagem)
                return _Texto.ToString(0, TamanhoMaximoMensagem) + "...";
            return _Texto.ToString();
        }

        /// <summary>
        /// No Mono o log de eventos só grava de fato com MONO_EVENTLOG_TYPE=local[:pasta] ou win32;
        /// sem a variável (ou com "null") ele aceita as chamadas e descarta o texto.
        /// </summary>
        private static bool EventLogDisponivel()
        {
            // The Mono.Runtime type exists only under Mono; elsewhere the event log is assumed to
            // work.
            if (Type.GetType("Mono.Runtime") == null)
                return true;
            string _TipoMono = Environment.GetEnvironmentVariable(VariavelTipoEventLogMono);
            // Values like "local", "local:/pasta" or "win32" count; unset, blank, or anything
            // starting with "null" in any case does not.
            return !string.IsNullOrWhiteSpace(_TipoMono) && !_TipoMono.Trim().StartsWith("null", StringComparison.OrdinalIgnoreCase);
        }

        private static bool GravarEventLog(string pLog, string pFonte, string pTexto, EventLogEntryType pTipo)
        {
            try
            {
                // Both SourceExists and CreateEventSource can throw without enough rights; that
                // lands in the catch and the text goes to the console.
                if (!EventLog.SourceExists(pFonte))
                    EventLog.CreateEventSource(pFonte, pLog);
                EventLog.WriteEntry(pFonte, pTexto, pTipo);
                return true;
            }
            catch (Exception _Erro)
            {
                GravarConsole(pLog, pFonte, "Não foi possível gravar no log de eventos: " + _Erro.Message, EventLogEntryType.Warning);
                return false;
            }
        }

        private static void GravarConsole(string pLog, string pFonte, string pTexto, EventLogEntryType pTipo)
        {
            try
            {
                Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}/{3}: {4}", DateTime.Now, pTipo, pLog, pFonte, pTexto);
            }
            catch
            {
            }
        }
        #endregion Métodos privados
    }
}
