/*
 * Fills text templates and runs background polling loops for a service class. replaceQuery turns
 * "{? PARAM name}" markers into "@pname" SQL parameter names. trocarParametrosEmail fills the same
 * markers with values from an ocorrencia_filaemail record, then fills "{? QUERY column}" markers
 * from a result row. The Executar... methods are thread bodies that loop while the shared bNonStop
 * flag is set, open a fresh Transacao and LogIncluir on each pass and sleep between passes; an
 * error in a pass goes to the Windows event log and the loop carries on. The import loop prunes
 * finished worker threads from ControleExecucaoThreadProcessarImportacao, and the login loop pulls
 * user sessions from a web API and hands each one to database functions.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Script.Serialization;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.TaltaRix.ProcessarLatromiLogins;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Entidades.Repositorios.Base;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.TaltaRix
{
    public partial class TaltaRix
    {
        #region replaceQuery
        public string replaceQuery(string pTextoAlteracao)
        {
            // Scanning uses this copy of the input, while pTextoAlteracao is rebuilt by each
            // replacement and returned.
            string WrkTextoAlteracao = pTextoAlteracao;
            string sParam;
            foreach (string sSubStr in  WrkTextoAlteracao.GetSubStrings("{? PARAM ", "}"))
            {
                // Built before the switch, so it is computed even for names the switch ignores.
                sParam = "@p" + sSubStr;
                // The switch is an ordinal, case-sensitive match, so "{? PARAM Ocorrencia}" is not
                // converted. String.Replace swaps every occurrence, so a name repeated in the
                // template is fully handled the first time it is seen, and later repeats change
                // nothing.
                switch (sSubStr)
                {
                    case "tipodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM tipodocumentoorigem}", sParam);
                        break;
                    case "grupodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM grupodocumentoorigem}", sParam);
                        break;
                    case "empresadocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM empresadocumentoorigem}", sParam);
                        break;
                    case "filialdocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM filialdocumentoorigem}", sParam);
                        break;
                    case "unidadedocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM unidadedocumentoorigem}", sParam);
                        break;
                    case "cnpjcpfcodigoemissordocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM cnpjcpfcodigoemissordocumentoorigem}", sParam);
                        break;
                    case "dtemissaodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM dtemissaodocumentoorigem}", sParam);
                        break;
                    case "diferenciadornumerodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM diferenciadornumerodocumentoorigem}", sParam);
                        break;
                    case "seriedocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM seriedocumentoorigem}", sParam);
                        break;
                    case "numerosequenciadocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM numerosequenciadocumentoorigem}", sParam);
                        break;
                    case "filialdigitadodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM filialdigitadodocumentoorigem}", sParam);
                        break;
                    case "unidadedigitadodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM unidadedigitadodocumentoorigem}", sParam);
                        break;
                    case "sequenciadocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM sequenciadocumentoorigem}", sParam);
                        break;
                    case "grupomanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM grupomanifesto}", sParam);
                        break;
                    case "empresamanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM empresamanifesto}", sParam);
                        break;
                    case "filialmanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM filialmanifesto}", sParam);
                        break;
                    case "unidademanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM unidademanifesto}", sParam);
                        break;
                    case "diferenciadornumeromanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM diferenciadornumeromanifesto}", sParam);
                        break;
                    case "seriemanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM seriemanifesto}", sParam);
                        break;
                    case "numerosequenciamanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM numerosequenciamanifesto}", sParam);
                        break;
                    case "ocorrencia":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM ocorrencia}", sParam);
                        break;
                    case "numeronotafiscaldocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM numeronotafiscaldocumentoorigem}", sParam);
                        break;
                    case "dtocorrencia":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM dtocorrencia}", sParam);
                        break;

                }

            }
            return pTextoAlteracao;
        }
        #endregion replaceQuery
        #region trocarParametrosEmail

        /// <summary>
        /// Works in two stages: "{? PARAM name}" markers take values from pOcorFilaEmail, then "{?
        /// QUERY column}" markers take values from pLinha. Every field except dtocorrencia is
        /// inserted with a plain ToString() and no format. As in replaceQuery, unknown PARAM names
        /// are left untouched.
        /// </summary>
        public string trocarParametrosEmail(string pTextoAlteracao,
                                            ocorrencia_filaemail pOcorFilaEmail,
                                            IDictionary<string, object> pLinha)
        {
            // The foreach expression is evaluated once, so reassigning pTextoAlteracao inside the
            // loop does not change which names are visited.
            foreach (string sSubStr in  pTextoAlteracao.GetSubStrings("{? PARAM ", "}"))
            {
                // Replace swaps every copy of a marker, so a repeated name is filled on its first
                // visit and later visits find nothing to replace.
                switch (sSubStr)
                {
                    case "tipodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM tipodocumentoorigem}", pOcorFilaEmail.tipodocumentoorigem.ToString());
                        break;
                    case "grupodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM grupodocumentoorigem}", pOcorFilaEmail.grupodocumentoorigem.ToString());
                        break;
                    case "empresadocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM empresadocumentoorigem}", pOcorFilaEmail.empresadocumentoorigem.ToString());
                        break;
                    case "filialdocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM filialdocumentoorigem}", pOcorFilaEmail.filialdocumentoorigem.ToString());
                        break;
                    case "unidadedocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM unidadedocumentoorigem}", pOcorFilaEmail.unidadedocumentoorigem.ToString());
                        break;
                    case "cnpjcpfcodigoemissordocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM cnpjcpfcodigoemissordocumentoorigem}", pOcorFilaEmail.cnpjcpfcodigoemissordocumentoorigem.ToString());
                        break;
                    case "dtemissaodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM dtemissaodocumentoorigem}", pOcorFilaEmail.dtemissaodocumentoorigem.ToString());
                        break;
                    case "diferenciadornumerodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM diferenciadornumerodocumentoorigem}", pOcorFilaEmail.diferenciadornumerodocumentoorigem.ToString());
                        break;
                    case "seriedocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM seriedocumentoorigem}", pOcorFilaEmail.seriedocumentoorigem.ToString());
                        break;
                    case "numerosequenciadocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM numerosequenciadocumentoorigem}", pOcorFilaEmail.numerosequenciadocumentoorigem.ToString());
                        break;
                    case "filialdigitadodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM filialdigitadodocumentoorigem}", pOcorFilaEmail.filialdigitadodocumentoorigem.ToString());
                        break;
                    case "unidadedigitadodocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM unidadedigitadodocumentoorigem}", pOcorFilaEmail.unidadedigitadodocumentoorigem.ToString());
                        break;
                    case "sequenciadocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM sequenciadocumentoorigem}", pOcorFilaEmail.sequenciadocumentoorigem.ToString());
                        break;
                    case "grupomanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM grupomanifesto}", pOcorFilaEmail.grupomanifesto.ToString());
                        break;
                    case "empresamanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM empresamanifesto}", pOcorFilaEmail.empresamanifesto.ToString());
                        break;
                    case "filialmanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM filialmanifesto}", pOcorFilaEmail.filialmanifesto.ToString());
                        break;
                    case "unidademanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM unidademanifesto}", pOcorFilaEmail.unidademanifesto.ToString());
                        break;
                    case "diferenciadornumeromanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM diferenciadornumeromanifesto}", pOcorFilaEmail.diferenciadornumeromanifesto.ToString());
                        break;
                    case "seriemanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM seriemanifesto}", pOcorFilaEmail.seriemanifesto.ToString());
                        break;
                    case "numerosequenciamanifesto":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM numerosequenciamanifesto}", pOcorFilaEmail.numerosequenciamanifesto.ToString());
                        break;
                    case "ocorrencia":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM ocorrencia}", pOcorFilaEmail.ocorrencia.ToString());
                        break;
                    case "numeronotafiscaldocumentoorigem":
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM numeronotafiscaldocumentoorigem}", pOcorFilaEmail.numeronotafiscaldocumentoorigem.ToString());
                        break;
                    case "dtocorrencia":
                        // dtocorrencia is nullable. A value prints as two-digit day, two-digit
                        // month and four-digit year joined by slashes, e.g. day 5 of month 3 gives
                        // "05/03/" plus the year, while null turns the marker into an empty
                        // string.
                        pTextoAlteracao = pTextoAlteracao.Replace("{? PARAM dtocorrencia}", pOcorFilaEmail.dtocorrencia != null ? pOcorFilaEmail.dtocorrencia.GetValueOrDefault().ToString("dd/MM/yyyy") : "");
                        break;

                }

            }
            // Runs after the PARAM stage, so a QUERY marker that arrived inside an inserted PARAM
            // value is also replaced here. Keys are used as given: a row entry "cliente" fills "{?
            // QUERY cliente}". Convert.ToString on a null value returns an empty string, so null
            // columns blank their marker.
            foreach (var columnPair in pLinha)
            {
                pTextoAlteracao = pTextoAlteracao.Replace("{? QUERY " + columnPair.Key + "}",
                    Convert.ToString(columnPair.Value));
            }
            return pTextoAlteracao;
        }
        #endregion trocarParametrosEmail

        /// <summary>
        /// Returns one full copy of txt for each URL match, each copy with that match wrapped in an
        /// HTML anchor. With no match the list is empty.
        /// </summary>
        protected List<string> getLink(String txt)
        {
            Regex reg = new Regex(@"http://([\w+?\.\w+])+([a-zA-Z0-9\~\!\@\#\$\%\^\&amp;\*\(\)_\-\=\+\\\/\?\.\:\;\'\,]*)?", RegexOptions.IgnoreCase);
            MatchCollection mactches = reg.Matches(txt);
            var retorno = new List<string>();
            foreach (Match match in mactches)
            {
                retorno.Add(txt.Replace(match.Value, "<a href='" + match.Value + "'>" + match.Value + "</a>"));
            }
            return retorno;
        }


        #region Threads
        /// <summary>
        /// Thread body that prunes the import worker list while the service runs. It sleeps
        /// BuscaTempoPadrao(TempoPadraoProcessamento, 1) between passes and waits for live workers
        /// once bNonStop is cleared.
        /// </summary>
        public void ExecutarProcedimentoProcessarImportacao()
        {
            try
            {
                while (bNonStop)
                {
                    try
                    {
                        // A new transaction and logger are made on every pass, and the using block
                        // disposes the transaction even when the pass throws.
                        using (var Transacao = new Transacao())
                        {
                            var plog =
                                new LogIncluir(enuCodigoServico.TaltaRix, EventoWindowsLog, EventoWindowsFonte, Transacao.getContext());
                            // Hands the logger's GravaLog to the transaction, so log writes go
                            // through the same context opened above.
                            Transacao.SetProcedureLog(plog.GravaLog);
                            // While bNonStop is true, only threads that have already ended are
                            // removed; live workers stay in the list.
                            RemoveThreadListaProcessarImportacao(plog);
                            DateTime wrkDtaInicial = DateTime.Now.AddDays(-ParametroSistema.DiaAnteriorProcessarDocumento);
                        }
                    }
                    catch (Exception exLaco)
                    {
                        // A failure in one pass is recorded here and the loop goes on to the sleep
                        // and the next pass.
                        EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, exLaco);
                    }

                    //Sleep
                    if (bNonStop)
                        Thread.Sleep(BuscaTempoPadrao(ParametroSistema.TempoPadraoProcessamento, 1));
                }
                // A final cleanup runs after the flag is cleared. Because bNonStop is now false,
                // RemoveThreadListaProcessarImportacao joins every live worker, so this thread
                // ends only after they do. With a null logger, nothing from this call is logged.
                if (bNonStop == false)
                {
                    RemoveThreadListaProcessarImportacao(null);
                }
            }
            catch (Exception tException)
            {
                // Catches anything thrown outside the per-pass handler, such as from the final
                // cleanup or the sleep, and ends the thread after logging it.
                EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, tException);
            }
        }

        /// <summary>
        /// Drops entries whose thread has finished. When bNonStop is false it also blocks on each
        /// live thread until it ends. Entries expose the Thread as thrd plus processo and controle
        /// values used in the debug log.
        /// </summary>
        private void RemoveThreadListaProcessarImportacao(LogIncluir plog)
        {
            try
            {
                // ToList takes a snapshot, so Remove on the shared list during the loop does not
                // break the enumeration.
                foreach (var thrd in ControleExecucaoThreadProcessarImportacao.ToList())
                {
                    if (!thrd.thrd.IsAlive)
                    {
                        // A removal is logged at debug level only when a logger was given; the
                        // shutdown call passes null.
                        if (plog != null)
                            plog.GravarLog(enuTipoLog.Debug, "RemoveThreadListaProcessarImportacao", thrd.processo, thrd.controle, null, null, null, null, null, null, null, null, "REMOVIDO");
                        ControleExecucaoThreadProcessarImportacao.Remove(thrd);
                    }
                    else if (bNonStop == false)
                    {
                        // Join blocks with no timeout, so shutdown waits as long as the slowest
                        // running import.
                        thrd.thrd.Join();
                        ControleExecucaoThreadProcessarImportacao.Remove(thrd);
                    }
                }
            }
            catch (Exception tException)
            {
                // With a null logger an exception here leaves no record, and any entries not yet
                // visited stay in the list.
                if (plog != null)
                    plog.GravarLog(enuTipoLog.Error, "RemoveThreadListaProcessarImportacao"
                                          , exception: tException
                                          , cabecalho: EventoWindowsLog
                                          , rodape: EventoWindowsFonte);
            }
        }


        #endregion Threads
        /// <summary>
        /// Thread body for the Globus registration integration. Between passes it sleeps
        /// TempoPadraoProcessamentoCadastroGlobus hours, because TimeSpan(h, 0, 0) takes hours; a
        /// value of 2 gives a two-hour pause.
        /// </summary>
        public void ExecutarProcedimentoProcessarIntegrarCadastroGlobus()
        {
            try
            {
                while (bNonStop)
                {
                    try
                    {
                        using (var Transacao = new Transacao())
                        {
                            var plog = new LogIncluir(enuCodigoServico.TaltaRix, EventoWindowsLog, EventoWindowsFonte, Transacao.getContext());
                            Transacao.SetProcedureLog(plog.GravaLog);
                            // Gets the same transaction and logger as the pass, so its work shares
                            // this pass's context.
                            ProcessarIntegrarCadastroGlobus(Transacao, plog);
                            // The switch is checked after the work, so one pass always runs even
                            // when the switch is off. break leaves the while loop, the using block
                            // disposes the transaction and the thread method returns, so it won't
                            // run again in this thread.
                            if (ParametroSistema.ProcessarIntegrarCadastroGlobus == false)
                                break;
                        }
                    }
                    catch (Exception exLaco)
                    {
                        // Errors from one pass are written to the Windows event log, and the loop
                        // still sleeps and tries again.
                        EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, exLaco);
                    }
                    //Sleep
                    if (bNonStop) Thread.Sleep(new TimeSpan(ParametroSistema.TempoPadraoProcessamentoCadastroGlobus, 0, 0));
                }
            }
            catch (Exception tException)
            {
                EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, tException);
            }
        }

        /// <summary>
        /// Thread body for login sync. Each pass reads the integration settings, calls
        /// ProcessarLatromiLogins only when they are complete, then sleeps a fixed number of
        /// minutes.
        /// </summary>
        public void ExecutarProcedimentoProcessarLatromiLogins()
        {
            try
            {
                // Used as minutes in TimeSpan(0, bTempoSleep, 0), so passes are five minutes
                // apart.
                int bTempoSleep = 5;
                while (bNonStop)
                {
                    try
                    {
                        using (var Transacao = new Transacao())
                        {
                            var plog = new LogIncluir(enuCodigoServico.TaltaRix, EventoWindowsLog, EventoWindowsFonte, Transacao.getContext());
                            Transacao.SetProcedureLog(plog.GravaLog);
                            aboutjetclass wrkAbout = null;
                            using (var wrkabout = new aboutjetclassRepositorio(Transacao.getContext()))
                            {
                                // Only the first row returned by GetAll is used. FirstOrDefault
                                // gives null when the table is empty.
                                wrkAbout = wrkabout.GetAll().FirstOrDefault<aboutjetclass>();
                            }
                            // Without a settings row, URL or integration key the pass does
                            // nothing. The on/off switch below is still checked.
                            if (wrkAbout != null && !string.IsNullOrEmpty(wrkAbout.lcpmanager_url) && !string.IsNullOrEmpty(wrkAbout.lcpmanager_integrationkey))
                            {
                                ProcessarLatromiLogins(Transacao, plog, wrkAbout);
                            }
                            // As in the Globus loop, the switch is read after the pass, so one
                            // pass runs before the thread stops when it is off.
                            if (ParametroSistema.ProcessarLatromiLogins == false)
                                break;
                        }
                    }
                    catch (Exception exLaco)
                    {
                        EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, exLaco);
                    }
                    //Sleep
                    if (bNonStop) Thread.Sleep(new TimeSpan(0, bTempoSleep, 0));
                }
            }
            catch (Exception tException)
            {
                EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, tException);
            }
        }

        /// <summary>
        /// Fetches the current day's user sessions from the API under the configured URL and passes
        /// each session, as JSON, to a database function. It then runs a session-check function
        /// once. Every failure is logged through plog and nothing is thrown to the caller.
        /// </summary>
        public void ProcessarLatromiLogins(Transacao pTransacao, LogIncluir plog, aboutjetclass pAbout)
        {
            try
            {
                var regex = new Regex(@".*?[/]web", RegexOptions.IgnoreCase);
                var match = regex.Match(pAbout.lcpmanager_url);
                // No "/web" in the URL means no request is made and nothing is logged.
                if (match.Success == false)
                    return;//Não conseguiu identificar o caminho para fazer a requisição

                var wrkApiUserSessions = new RestCliente(match.Value + string.Format("/api/user-sessions?start={0}&end={1}&app=2", DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("yyyyMMdd")), HttpVerb.GET);
                // The integration key from the settings row travels as a request header, not in
                // the query string.
                wrkApiUserSessions.adicionaParametro(new RestParametro { tipo = TipoParametro.Cabecalho, nome = "X-Latromi-IntegrationKey", valor = pAbout.lcpmanager_integrationkey });
                var wrkRetorno = wrkApiUserSessions.MakeRequest(TipoClient.Web, false);
                // A null result means no answer was obtained; it is logged in the else branch
                // below.
                if (wrkRetorno != null)
                {
                    // On a non-success result, descricaoRetorno holds the error text and is
                    // logged.
                    if (wrkRetorno.situacao != SituacaoRetorno.Sucesso)
                    {
                        string strlog =
                            string.Format("Processo Abortado! Erro: {0}",
                                wrkRetorno.descricaoRetorno);
                        plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarLatromiLogins", strlog);
                    }
                    else
                    {
                        // On success, descricaoRetorno holds the response body. An empty body is
                        // treated as no sessions and nothing else runs.
                        if (!string.IsNullOrEmpty(wrkRetorno.descricaoRetorno))
                        {
                            var js = new JavaScriptSerializer();
                            // JavaScriptSerializer maps the JSON array onto retUserSessions
                            // objects; an empty array skips both database functions.
                            var wrkaUserSessions = js.Deserialize<List<retUserSessions>>(wrkRetorno.descricaoRetorno);
                            if (wrkaUserSessions != null && wrkaUserSessions.Count > 0)
                            {
                                using (var fnc_usuario_processar_login = new fnc_usuario_processar_loginFuncao(pTransacao.getContext()))
                                {
                                    foreach (var logins in wrkaUserSessions)
                                    {
                                        // Each session is serialized back on its own, so the
                                        // database function receives one JSON object per call.
                                        string wrkJson = js.Serialize(logins);
                                        var wrk = fnc_usuario_processar_login.Executar(wrkJson);
                                        // A failed login call is logged and the loop moves on to
                                        // the next session; earlier calls are not undone here.
                                        if (wrk.erro)
                                        {
                                            string strlog =
                                                string.Format("Processo Abortado! Erro: {0}",
                                                    wrk.mensagem);
                                            plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarLatromiLogins", strlog);
                                        }
                                    }
                                }
                                // Runs once, after all logins, with the current time, and only
                                // when at least one session arrived. It uses the same context as
                                // the login calls.
                                using (var funcCheckSession = new fnc_usuario_processar_sessaoFuncao(pTransacao.getContext()))
                                {
                                    fnc_usuario_processar_sessao fnc = funcCheckSession.Executar(DateTime.Now);
                                    if (fnc.erro)
                                    {
                                        string strlog =
                                            string.Format("Processo Abortado! Erro: {0}",
                                                fnc.mensagem);
                                        plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarLatromiLogins", strlog);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    string strlog = "Processo Abortado! Não foi possível obter o retorno do WebService.";
                    plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarLatromiLogins", strlog);
                }

            }
            catch (Exception tException)
            {
                // Any exception, including a deserialization error, is logged here. This keeps it
                // from reaching the caller's loop, whose using block still disposes the
                // transaction.
                plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarLatromiLogins  "
                                      , exception: tException
                                      , cabecalho: EventoWindowsLog
                                      , rodape: EventoWindowsFonte);
            }
        }

    }


}
