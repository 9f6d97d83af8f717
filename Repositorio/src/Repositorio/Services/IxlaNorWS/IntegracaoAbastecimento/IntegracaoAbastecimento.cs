/*
 * Runs one fuel-supply import identified by an import id. It loads the import record, then the
 * integration linked to it, then that integration's service URL, all inside one transaction. It
 * computes a date window that ends now and starts the configured number of days earlier. It then
 * validates the license and hands the transaction, integration, URL and window to TicketLog, or
 * returns an error for any other integration type. The constructor must run first, since it sets
 * up the parameter service and the logger that ExecutarImportacao uses on both its success and
 * failure paths.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento;
using Repositorio.Services.Helpers.Licenca;
using Repositorio.Services.Maintenance;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Data.Common;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Entidades.Repositorios;

namespace Repositorio.Services.IxlaNorWS.IntegracaoAbastecimento
{
    public class IntegracaoAbastecimento
    {
        /// <summary>
        /// Windows event log name and source, passed to the parameter service, the logger and the
        /// license check.
        /// </summary>
        string EventoWindowsLog;
        string EventoWindowsFonte;
        Repositorio.Services.Maintenance.IxlaNorWS ParametroSistema;

        #region Parametros

        /// <summary>
        /// Look-back in days for the search window; with the default of 1, a run starts the window
        /// exactly 24 hours before the current time.
        /// </summary>
        int diasAnteriorBuscasAbastecimentos = 1;

        private void CarregarConfigucao(Transacao pTransacao)
        {
            // Reads the look-back from the parameter service under the PelvivioImportacao service
            // code, using the key and default text shown.
            diasAnteriorBuscasAbastecimentos = (int) ParametroSistema.BuscarParametro(pTransacao, enuCodigoServico.PelvivioImportacao, enuFormatoCampo.Boolean, "diasAnterioBuscasAbastecimentos", "false");
        }

        /// <summary>
        /// Shared by the transaction's procedure log, the license check and the catch block of
        /// ExecutarImportacao.
        /// </summary>
        LogIncluir log;

        #endregion

        public IntegracaoAbastecimento(Repositorio.Services.Maintenance.IxlaNorWS pParametroSistema, string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;

            // Without a supplied parameter service, one is built from the log name and source so
            // that the logging flags read below are always available.
            if (pParametroSistema == null)
            {
                ParametroSistema = new Repositorio.Services.Maintenance.IxlaNorWS(EventoWindowsLog, EventoWindowsFonte, null, false, null);
            }
            else
            {
                ParametroSistema = pParametroSistema;
            }
            
            //LOG
            log = new LogIncluir(enuCodigoServico.IxlaNorWS, EventoWindowsLog, EventoWindowsFonte, null, true,
                                    ParametroSistema.logDebug, ParametroSistema.logError, ParametroSistema.logWarning, ParametroSistema.logSQL);
        }

        public RetornoWS ExecutarImportacao(long idImportacao)
        {
            RetornoWS Ret = new RetornoWS();

            try
            {
                // Every lookup and the TicketLog import run on this one transaction, which is
                // disposed when the block exits, including on the early return.
                using (Transacao tran = new Transacao())
                {
                    // Sends the transaction's procedure log output to the shared logger.
                    tran.SetProcedureLog(log.GravaLog);
                    Repositorio.Entidades.Repositorios.ediimportacao ediImportacao = null;
                    using (var ediImportacaoRepositorio = new Repositorio.DAL.Repositorios.ediimportacaoRepositorio(tran.getContext()))
                    {
                        // FirstOrDefault yields null when no record has this id, which the next
                        // check turns into an exception.
                        ediImportacao = ediImportacaoRepositorio.Get(p => p.id == idImportacao).FirstOrDefault();
                    }

                    if (ediImportacao == null)
                    {
                        throw new Exception(string.Format("Não foi possível localizar uma importação com o ID {0}.", idImportacao));
                    }

                    // A null link means there is no integration to look up, so the import stops
                    // here.
                    if (!ediImportacao.idcadastrointegracao.HasValue)
                    {
                        throw new Exception(string.Format("A importação {0} não possui nenhuma integração vinculada.", idImportacao));
                    }

                    Repositorio.Entidades.Repositorios.cadastrointegracao cadastroIntegracao = null;
                    using (var cadastroIntegracaoRepositorio = new Repositorio.DAL.Repositorios.cadastrointegracaoRepositorio(tran.getContext()))
                    {
                        cadastroIntegracao = cadastroIntegracaoRepositorio.Get(p => p.id == ediImportacao.idcadastrointegracao).FirstOrDefault();
                    }

                    if (cadastroIntegracao == null)
                    {
                        throw new Exception(string.Format("Não foi possível localizar uma integração com o ID {0}.", ediImportacao.idcadastrointegracao));
                    }

                    // Urls usadas pela Integração:
                    url vUrlLVServico = null;
                    using (var urlRepositorio = new Repositorio.DAL.Repositorios.urlRepositorio(tran.getContext()))
                    {
                        // Takes the first URL of type 1 for this integration; if there are
                        // several, which one comes first depends on the repository query.
                        vUrlLVServico = urlRepositorio.Get(p => p.idcadastrointegracao == cadastroIntegracao.id && p.tipo == 1).FirstOrDefault();
                    }
                    if (vUrlLVServico == null || string.IsNullOrEmpty(vUrlLVServico.urlws))
                    {
                        throw new Exception("Processo Abortado! Não foi possível deternimar a URL do WS.");
                    }

                    string urlWebService = vUrlLVServico.urlws;            
                    // A trailing slash is added when missing, so a URL ending in "api" becomes
                    // "api/".
                    if (!urlWebService.EndsWith("/"))
                        urlWebService += "/";

                    DateTime dataInicio = DateTime.Now.AddDays(-diasAnteriorBuscasAbastecimentos);
                    DateTime dataFim = DateTime.Now;

                    // Only integration type 37 is handled; every other type falls to the else
                    // branch.
                    if (cadastroIntegracao.tipointegracao == 37) // Ticket Log
                    {
                       
                        // Status da Licença
                        var RetornoLicenca = new LicencaAPI(log, EventoWindowsLog, EventoWindowsFonte, this.ParametroSistema).ValidaLicencaAPI(24, null);
                        // An error or a refusal becomes an exception, so the catch below logs it
                        // and puts its message in the result.
                        if (RetornoLicenca.erro || !RetornoLicenca.autorizado)
                        {
                            throw new Exception(RetornoLicenca.mensagem);
                        }

                        TicketLog TicketLog = new TicketLog(tran);
                        // The TicketLog result is returned as is, and the transaction is disposed
                        // only after the import finishes.
                        return TicketLog.ImportarAbastecimento(tran, cadastroIntegracao, urlWebService, dataInicio, dataFim);
                    }
                    else
                    {
                        // An unhandled type returns an error without throwing, so nothing is
                        // written to the log.
                        Ret.erro = true;
                        Ret.mensagem = string.Format("Processo Abortado! Gerenciadora não administrada.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Grava no Log
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ExecutarImportacao", ex, true, EventoWindowsLog, EventoWindowsFonte);

                // Monta Retorno
                string mensagem = ex.Message == null ? "" : ex.Message.ToString();
                // Message, inner exception and stack trace are each replaced by an empty string
                // when null, so the formatted text never contains "null".
                string mensagemDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                Ret.erro = true;
                Ret.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", mensagem, mensagemDetalhe, StackTrace);
            }
            return Ret;
        }
    }
}
