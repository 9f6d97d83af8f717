/*
 * Runs a background polling loop that, on each pass, opens a transaction and pushes data to an
 * HTTP integration web service. It sends person and vehicle registrations, then each pending
 * shipping schedule, to a base URL read from the first aboutjetclass row. All outbound calls go
 * through one async GET helper that returns a retornoWSIntegracaoIntechlog carrying an error flag,
 * a message or the response body. The synchronous senders wait on that task before reading it, so
 * every call on a pass runs in order on the loop's thread. A private routine picks a web service
 * address and query date from an integracaoxmlemitidoterceiro_xml record and passes them to
 * ProcessaChamadaWs. Afterwards it advances or clears that record's specific date.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Web.Services.Protocols;
using DrateVio.Tools.Helpers;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;
using System.Text.RegularExpressions;

namespace Repositorio.Services.DrareTro
{
    public partial class ConsultarImportarDocumento
    {

        #region Variaveis globais

        private string cUrlWebServiceAutenticacao;
        private string cUrlWebServiceConsultaDownloadCTe;
        private string cUrlWebServiceConsultaDownloadMDFe;

        private DateTime dtHoraCarregamentoParametro;

        /// <summary>
        /// Read on every loop pass for the enable flag and sleep interval, and by the import
        /// routine for the client timeout; a null value makes the loop's check throw, which the
        /// outermost catch logs before the thread ends.
        /// </summary>
        public IDEEService ParametroSistema;

        #endregion


        /// <summary>
        /// Each pass gets a fresh Transacao, so the registration step and the schedule step share
        /// one context and log, and everything is disposed before the sleep.
        /// </summary>
        public void ThreadIntegracaoIntechLog()
        {
            try
            {
                while (this.bNonStop)
                {
                    try
                    {
                        using (Transacao pTransacao = new Transacao())
                        {
                            // The logger is bound to this pass's context, so log rows are written
                            // through the same transaction the steps use.
                            LogIncluir plog = new LogIncluir(enuCodigoServico.IDEEService, ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte, pTransacao.getContext(), false, false, false, false, false);
                            // Routes the transaction's own log output into the same LogIncluir
                            // instance.
                            pTransacao.SetProcedureLog(new System.Action<string>(plog.GravaLog));
                        
                            // Each step has its own try, so an exception in the registration send
                            // is logged and the schedule send still runs on the same pass.
                            try
                            {
                                ProcessarEnvioCadastros(pTransacao, plog);
                            }
                            catch (Exception ex)
                            {
                                plog.GravarLog(enuTipoLog.Error, ToString() + ".ThreadIntegracaoIntechlog", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte);
                            }
                        
                            try
                            {
                                ProcessarEnvioProgramacaoEmbarque(pTransacao, plog);
                            }
                            catch (Exception ex)
                            {
                                plog.GravarLog(enuTipoLog.Error, ToString() + ".ThreadIntegracaoIntechlog", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte);
                            }
                        }
                    }
                    catch (Exception exLaco)
                    {
                        EventoWindows.GravarEvento(ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte, null, System.Diagnostics.EventLogEntryType.Error, exLaco);
                    }
                    
                    // The enable flag is tested only after a pass has run, so even with
                    // integration disabled one full pass executes before the loop exits.
                    if (!ParametroSistema.HabilitarIntegracaoCYVELOR)
                        break;

                    // Re-checking bNonStop here skips the sleep when a stop was requested during
                    // the pass.
                    if (this.bNonStop)
                        Thread.Sleep(BuscaTempoPadrao(ParametroSistema.TempoPadraoProcessamentoIntechLog));
                }
            }
            catch (Exception ex)
            {
                EventoWindows.GravarEvento(ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte, null, System.Diagnostics.EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Both registration sends depend on the base URL, so a missing URL aborts the whole step
        /// with a warning rather than an exception.
        /// </summary>
        public void ProcessarEnvioCadastros(Transacao pTransacao, LogIncluir plog)
        {
            string UrlIxlaNorWS = null;

            try
            {
                using (aboutjetclassRepositorio aboutjetclassRepositorio = new aboutjetclassRepositorio(pTransacao.getContext()))
                {
                    // Only the first row returned by GetAll is consulted; an empty table leaves
                    // the URL null and triggers the abort below.
                    aboutjetclass aboutjetclass = aboutjetclassRepositorio.GetAll().FirstOrDefault();

                    if (aboutjetclass != null)
                        UrlIxlaNorWS = aboutjetclass.urlwsimpressao;
                }

                if (string.IsNullOrEmpty(UrlIxlaNorWS))
                {
                    // Insere o log de sistema
                    string pMsg = "Processo Abortado! Não foi possível determinar a url do IxlaNorWS";
                    plog.GravarLog(enuTipoLog.Warning, ToString() + ".ProcessarEnvioCadastros", pMsg, null);
                    return;
                }

                if (UrlIxlaNorWS.Substring(UrlIxlaNorWS.Length - 1, 1) != "/")
                {
                    UrlIxlaNorWS = UrlIxlaNorWS + "/";
                }
                
                //Pessoa
                EnvioCadastroPessoa(pTransacao, plog, UrlIxlaNorWS, 0);

                //Veiculo
                EnvioCadastroVeiculo (pTransacao, plog, UrlIxlaNorWS, 0);
                
                
            }
            catch (Exception ex)
            {
                plog.GravarLog(enuTipoLog.Error, ToString() + ".ProcessarEnvioCadastros", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte);
            }
        }
        
        /// <summary>
        /// The id is placed into the request URL unchanged; with the 0 passed by
        /// ProcessarEnvioCadastros the request ends in "/EnviarCadastro/0". An error result is
        /// logged as a warning with that id, and nothing is thrown.
        /// </summary>
        private void EnvioCadastroPessoa(Transacao pTransacao, LogIncluir plog, string pUrlWS, long pIdPendenteEnvio){
            
            retornoWSIntegracaoIntechlog retorno = EnviarCadastrosPendente(pIdPendenteEnvio, pUrlWS, plog);
            
            if (retorno.erro)
            {
                plog.GravarLog(enuTipoLog.Warning, ToString() + ".EnvioCadastroPessoa", retorno.mensagem, null, null, null, null, null, null, null, null, pIdPendenteEnvio, null, null);
            }
        }

        private retornoWSIntegracaoIntechlog EnviarCadastrosPendente(long pIdIntegracao, string pUrlIxlaNorWS, LogIncluir plog)
        {
            // Builds the full GET address from the slash-terminated base, the fixed service path
            // and the id.
            string UrlWSCompleta = pUrlIxlaNorWS + "IntegracaoIntechLog.svc/EnviarCadastro/" + pIdIntegracao.ToString();

            var webService = WebServiceIntegracaoIntechlog(UrlWSCompleta, plog);
            // Polls IsCompleted until the async call finishes, so Result is read only after
            // completion and the caller gets a finished result synchronously.
            while (!webService.IsCompleted)
            {
            }
	    return webService.Result;
        }
        
        /// <summary>
        /// Same flow as the person send, but against the vehicle endpoint; an error result becomes
        /// a warning carrying the id.
        /// </summary>
        private void EnvioCadastroVeiculo(Transacao pTransacao, LogIncluir plog, string pUrlWS, long pIdPendenteEnvio){
            
            retornoWSIntegracaoIntechlog retorno = EnviarCadastrosVeiculosPendente(pIdPendenteEnvio, pUrlWS, plog);
            
            if (retorno.erro)
            {
                plog.GravarLog(enuTipoLog.Warning, ToString() + ".EnvioCadastroVeiculo", retorno.mensagem, null, null, null, null, null, null, null, null, pIdPendenteEnvio, null, null);
            }
        }

        private retornoWSIntegracaoIntechlog EnviarCadastrosVeiculosPendente(long pIdIntegracao, string pUrlIxlaNorWS, LogIncluir plog)
        {
            string UrlWSCompleta = pUrlIxlaNorWS + "IntegracaoIntechLog.svc/EnviarVeiculo/" + pIdIntegracao.ToString();

            var webService = WebServiceIntegracaoIntechlog(UrlWSCompleta, plog);
            while (!webService.IsCompleted)
            {
            }
	    return webService.Result;

        }
        
        /// <summary>
        /// Loads the pending schedule list before resolving the URL, then sends each item
        /// separately. Every item that reaches the counter update has its transmission attempt
        /// count raised by one, whether or not the service reported an error.
        /// </summary>
        public void ProcessarEnvioProgramacaoEmbarque(Transacao pTransacao, LogIncluir plog)
        {
            List<fnc_integracao_intechlog_programacaoembarque_pendente_envio> retornoFuncao = null;

            string UrlIxlaNorWS = null;

            try
            {
                //Busca a lista de programações pendentes de envio
                using (fnc_integracao_intechlog_programacaoembarque_pendente_envioFuncao fnc_integracao_intechlog_programacaoembarque_pendente_envioFuncao = new fnc_integracao_intechlog_programacaoembarque_pendente_envioFuncao(pTransacao.getContext()))
                {
                    // The pending rows come from a database function; each row supplies the
                    // IdIntegracao used both in the URL and to find the record to update.
                    retornoFuncao = fnc_integracao_intechlog_programacaoembarque_pendente_envioFuncao.Executar();
                }

                using (aboutjetclassRepositorio aboutjetclassRepositorio = new aboutjetclassRepositorio(pTransacao.getContext()))
                {
                    aboutjetclass aboutjetclass = aboutjetclassRepositorio.GetAll().FirstOrDefault();

                    if (aboutjetclass != null)
                        UrlIxlaNorWS = aboutjetclass.urlwsimpressao;
                }

                // Same abort rule as the registration step: no URL means a warning and no item is
                // touched.
                if (string.IsNullOrEmpty(UrlIxlaNorWS))
                {
                    // Insere o log de sistema
                    string pMsg = "Processo Abortado! Não foi possível determinar a url do IxlaNorWS";
                    plog.GravarLog(enuTipoLog.Warning, ToString() + ".ProcessarEnvioProgramacaoEmbarque", pMsg, null);
                    return;
                }

                if (UrlIxlaNorWS.Substring(UrlIxlaNorWS.Length - 1, 1) != "/")
                {
                    UrlIxlaNorWS = UrlIxlaNorWS + "/";
                }
                foreach (fnc_integracao_intechlog_programacaoembarque_pendente_envio fnc in retornoFuncao)
                {
                    // Per-item try keeps one failing item from stopping the rest; its exception is
                    // logged with that item's id.
                    try
                    {
                        // The helper reports failures through its erro flag rather than throwing,
                        // so execution continues to the counter update after a service error.
                        retornoWSIntegracaoIntechlog retornoEnviarProgramacaoPendente = EnviarProgramacaoPendente(fnc.IdIntegracao, UrlIxlaNorWS, plog);

                        if (retornoEnviarProgramacaoPendente.erro)
                        {
                            plog.GravarLog(enuTipoLog.Warning, ToString() + ".ProcessarEnvioProgramacaoEmbarque.EnviarProgramacaoPendente", retornoEnviarProgramacaoPendente.mensagem, null, null, null, null, null, null, null, null, fnc.IdIntegracao, null, null);
                        }

                        using (integracaointechlog_programacaoembarqueRepositorio integracaointechlog_programacaoembarqueRepositorio = new integracaointechlog_programacaoembarqueRepositorio(pTransacao.getContext()))
                        {                            
                            // If Find returns null, the increment below throws and the per-item
                            // catch logs it with the id, leaving the counter unchanged.
                            integracaointechlog_programacaoembarque integracaointechlog_programacaoembarque = integracaointechlog_programacaoembarqueRepositorio.Find(fnc.IdIntegracao);
                            
                            // Counts every completed send attempt, successful or not, and saves
                            // immediately so the count survives a later item's failure.
                            integracaointechlog_programacaoembarque.qtdtentativatransmissao ++;
                            
                            integracaointechlog_programacaoembarqueRepositorio.Atualizar(integracaointechlog_programacaoembarque);
                            integracaointechlog_programacaoembarqueRepositorio.SaveAll();
                        }
                        
                    }
                    catch (Exception ex)
                    {
                        plog.GravarLog(enuTipoLog.Error, ToString() + ".ProcessarEnvioProgramacaoEmbarque.EnviarProgramacaoPendente", null, null, null, null, null, null, null, null, null, fnc.IdIntegracao, null, null, null, null, ex, ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte);
                    }

                }
            }
            catch (Exception ex)
            {
                plog.GravarLog(enuTipoLog.Error, ToString() + ".ProcessarEnvioProgramacaoEmbarque", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte);
            }
        }

        private retornoWSIntegracaoIntechlog EnviarProgramacaoPendente(long pIdIntegracao, string pUrlIxlaNorWS, LogIncluir plog)
        {
            string UrlWSCompleta = pUrlIxlaNorWS + "IntegracaoIntechLog.svc/EnviarProgramacaoEmbarque/" + pIdIntegracao.ToString();

            // Blocks by polling until the task completes, then returns its result to the per-item
            // loop.
            var webService = WebServiceIntegracaoIntechlog(UrlWSCompleta, plog);
            while (!webService.IsCompleted)
            {
            }
            return webService.Result;
        }
        
        /// <summary>
        /// Performs a single GET and always returns a result object instead of throwing. A
        /// non-success status sets erro with a message built from the status code, reason phrase
        /// and request. Any exception, including a timeout, is caught and turned into erro with
        /// message, inner exception and stack trace. jsonRetorno is filled only when the status is
        /// successful.
        /// </summary>
        public async Task<retornoWSIntegracaoIntechlog> WebServiceIntegracaoIntechlog(string pUrlWSCompleta, LogIncluir plog)
        {
            retornoWSIntegracaoIntechlog retornoWS = new retornoWSIntegracaoIntechlog();
            
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // 300000 ms gives each request up to five minutes before HttpClient cancels it
                    // and the catch below records the failure.
                    client.Timeout = TimeSpan.FromMilliseconds(300000);

                    HttpResponseMessage response = null;
                    CultureInfo culture = new CultureInfo("pt-BR");

                    string url = pUrlWSCompleta;

                    using (var requestMessage = new HttpRequestMessage(HttpMethod.Get, url))
                    {
                        response = await client.SendAsync(requestMessage);

                        using (response)
                        {
                            if (!response.IsSuccessStatusCode)
                            {
                                retornoWS.erro = true;
                                retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service IntegracaoIntechLog - status code: {0}, ReasonPhrase: {1}, RequestMessage: {2}.",
                                    response.StatusCode, response.ReasonPhrase, response.RequestMessage);

                                // Only the status-code failure is logged here; exception failures
                                // are returned silently and left for the caller's erro check to
                                // log.
                                plog.GravarLog(enuTipoLog.Warning, ToString() + ".WebServiceIxlaNorWS", retornoWS.mensagem, null);
                                return retornoWS;
                            }
                            // The body is read as a string only after a success status; it is not
                            // parsed here.
                            retornoWS.erro = false;

                            retornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Each part falls back to an empty string when null, so String.Format always
                // receives three values.
                String message = ex.Message == null ? "" : ex.Message.ToString();
                String innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String stackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retornoWS.erro = true;
                retornoWS.mensagem = String.Format(
                    "Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.",
                    message, innerException, stackTrace);
            }
            return retornoWS;
        }

        #region Private Methods

        /// <summary>
        /// Reads connection settings from a configuration record, validates them and passes the
        /// resolved address, date and token to ProcessaChamadaWs. Each missing setting ends the
        /// method early with a warning. Because consultaConcluida is still false in those cases,
        /// the finally block leaves the record's date settings untouched.
        /// </summary>
        private void ProcessarImportacaoMULTICTE_ImportarXMLCTe_Versao2(integracaoxmlemitidoterceiro_xml pIntegXmlEmitxml, Transacao pTransacao, LogIncluir plog)
        {
            string MsgLog = "";
            string enderecoWS = "";
            bool consultaConcluida = false;

            try
            {
                // ambienteemissao 1 selects the production URL; any other value, including 0,
                // selects the homologation URL.
                if (pIntegXmlEmitxml.ambienteemissao == 1)
                {
                    enderecoWS = pIntegXmlEmitxml.urlwebserviceproducao;
                }
                else
                {
                    enderecoWS = pIntegXmlEmitxml.urlwebservicehomologacao;
                }

                if (string.IsNullOrEmpty(enderecoWS))
                {
                    MsgLog = string.Format("URL do webservice não definida.");
                    plog.GravarLog(enuTipoLog.Warning, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", MsgLog, null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, pIntegXmlEmitxml.id, null);
                    return;
                }

                // The senha field is used as the token for the web service call, so an empty value
                // stops the import.
                if (string.IsNullOrEmpty(pIntegXmlEmitxml.senha))
                {
                    MsgLog = string.Format("Token não definido.");
                    plog.GravarLog(enuTipoLog.Warning, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", MsgLog, null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, pIntegXmlEmitxml.id, null);
                    return;
                }

                // Busca filial.
                filial filCompr = null;

                using (filialRepositorio filialRepositorio = new filialRepositorio(pTransacao.getContext()))
                {
                    // The branch is looked up by group, company and branch, and the result,
                    // possibly null, is passed on unchanged.
                    filCompr = filialRepositorio.Find(pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial);
                }

                string dtRequisicao = "";
                CultureInfo culture = new CultureInfo("pt-BR");

                // consultardataespecifica 1 means query a stored date. Otherwise today's date is
                // used. Both are formatted as dd/MM/yyyy with pt-BR culture.
                if (pIntegXmlEmitxml.consultardataespecifica == 1)
                {
                    if (!pIntegXmlEmitxml.dtdataespecifica.HasValue)
                    {
                        MsgLog = string.Format("Data específica para importação não definida.");
                        plog.GravarLog(enuTipoLog.Warning, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", MsgLog, null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, pIntegXmlEmitxml.id, null);
                        return;
                    }

                    dtRequisicao = ((DateTime)pIntegXmlEmitxml.dtdataespecifica).ToString("dd/MM/yyyy", culture);
                }
                else
                {
                    dtRequisicao = (DateTime.Now).ToString("dd/MM/yyyy", culture);
                }

                // Strips a trailing WSDL suffix, case-insensitively, so the call targets the
                // service endpoint; e.g. ".../Servico.svc/definitions?singlewsdl" becomes
                // ".../Servico.svc".
                enderecoWS = Regex.Replace(enderecoWS, "([/]definitions[?]singlewsdl)", "", RegexOptions.IgnoreCase);

                // The boolean result decides whether the finally block advances the specific date;
                // an exception here leaves it false.
                consultaConcluida = ProcessaChamadaWs(pIntegXmlEmitxml, pTransacao, plog, enderecoWS, ParametroSistema.TimeOutClientWebService, dtRequisicao, pIntegXmlEmitxml.senha, filCompr, 0);
            }
            catch (Exception ex)
            {
                plog.GravarLog(enuTipoLog.Error, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, null, pIntegXmlEmitxml.id, ex, ConsultarImportarDocumento.EventoWindowsLog, ConsultarImportarDocumento.EventoWindowsFonte);
            }
            finally
            {
                // Ajustar próxima data de importação específica.
                if (pIntegXmlEmitxml.consultardataespecifica == 1 && consultaConcluida)
                {
                    using (integracaoxmlemitidoterceiro_xmlRepositorio integracaoxmlemitidoterceiro_xmlRepositorio = new integracaoxmlemitidoterceiro_xmlRepositorio(pTransacao.getContext()))
                    {
                        // Reloads the record by id instead of using the parameter object, so the
                        // update is applied to the copy fetched through this context.
                        integracaoxmlemitidoterceiro_xml integracaoxmlemitidoterceiro_xml = integracaoxmlemitidoterceiro_xmlRepositorio.Find(pIntegXmlEmitxml.id);

                        if (integracaoxmlemitidoterceiro_xml != null)
                        {
                            if (integracaoxmlemitidoterceiro_xml.dtdataespecifica.HasValue)
                            {
                                // A stored date before today advances by one day per completed
                                // run. Example: yesterday's date becomes today. The next completed
                                // run then finds it equal to today and switches the mode off.
                                if (integracaoxmlemitidoterceiro_xml.dtdataespecifica < DateTime.Today)
                                {
                                    MsgLog = string.Format("Data específica incrementada: {0}.", ((DateTime)integracaoxmlemitidoterceiro_xml.dtdataespecifica).AddDays(1).ToString("dd/MM/yyyy"));
                                    plog.GravarLog(enuTipoLog.Debug, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", MsgLog, null, null, integracaoxmlemitidoterceiro_xml.grupo, integracaoxmlemitidoterceiro_xml.empresa, integracaoxmlemitidoterceiro_xml.filial, null, null, null, null, null, null, null, integracaoxmlemitidoterceiro_xml.id, null);

                                    integracaoxmlemitidoterceiro_xml.dtdataespecifica = ((DateTime)integracaoxmlemitidoterceiro_xml.dtdataespecifica).AddDays(1);
                                }
                                else
                                {
                                    MsgLog = string.Format("Data específica desmarcada.");
                                    plog.GravarLog(enuTipoLog.Debug, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", MsgLog, null, null, integracaoxmlemitidoterceiro_xml.grupo, integracaoxmlemitidoterceiro_xml.empresa, integracaoxmlemitidoterceiro_xml.filial, null, null, null, null, null, null, null, integracaoxmlemitidoterceiro_xml.id, null);

                                    // 2 turns specific-date mode off, and the date is cleared so
                                    // later runs query the current day.
                                    integracaoxmlemitidoterceiro_xml.consultardataespecifica = 2; // 2-Não
                                    integracaoxmlemitidoterceiro_xml.dtdataespecifica = null;
                                }

                                // Names the two changed columns explicitly, then saves at once.
                                integracaoxmlemitidoterceiro_xmlRepositorio.Atualizar(integracaoxmlemitidoterceiro_xml, "consultardataespecifica", "dtdataespecifica");
                                
                                integracaoxmlemitidoterceiro_xmlRepositorio.SaveAll();
                            }
                        }
                    }
                }
            }
        }

        
        #endregion

    }
}
