/*
 * Wraps one web service client so callers get results or error values instead of exceptions. The
 * constructor resolves a parameter set, builds a logger from its four log flags, and builds the
 * client with a fixed timeout and a URL derived from URLEDIWS. Most public methods pass their
 * arguments unchanged to the client method of the same name. On an exception they log it through
 * GravarLog, then return either null or a return object that carries a failure flag and a
 * formatted text with the message, inner exception, stack trace and client URL.
 * EnviarLoteDocumentoEletronicoLote first checks the lot in the database inside a transaction,
 * then either hands CTe lots with layout "4.00" to DratevioVirtual2IWS.CTe or falls back to the
 * client. Dispose releases the client.
 */
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.IxlaNorWS.DratevioVirtual2IWS;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Services.WS.Drateviovirtual2;
using System;
using System.Linq;
using PelvivioSistema = Repositorio.Services.Maintenance.IxlaNorWS;
using DAL = Repositorio.DAL;

namespace Repositorio.Services.IxlaNorWS {
    /// <summary>
    /// Holds a single client and a single logger for its whole lifetime, and every method call
    /// reuses both. It implements IDisposable so that the client can be released through Dispose
    /// when the instance is no longer needed.
    /// </summary>
    public class DratevioVirtual2 : IDisposable {
        #region Variáveis

        /// <summary>
        /// Windows event log name. It is passed to the logger, to every GravarLog call and to the
        /// CTe helper, so all error entries from this class go to one log.
        /// </summary>
        string EventoWindowsLog;
        /// <summary>
        /// Windows event source, used together with EventoWindowsLog wherever that log name is
        /// passed.
        /// </summary>
        string EventoWindowsFonte;
        /// <summary>
        /// Parameter set, never null once the constructor ends. It supplies the log flags read by
        /// the logger and the base URL of the client, and it is handed to the CTe helper.
        /// </summary>
        PelvivioSistema ParametroSistema;
        /// <summary>
        /// Logger for every error path. Its GravaLog member is also passed as a callback to the
        /// transaction and the repository in EnviarLoteDocumentoEletronicoLote.
        /// </summary>
        LogIncluir log;
        /// <summary>
        /// Client shared by all methods. Its Url and Timeout are set once in the constructor and
        /// are never changed afterwards.
        /// </summary>
        DrateVioVirtual2 drateVioVirtual2;

        #endregion Variáveis

        #region Construtores

        public DratevioVirtual2(PelvivioSistema pParametroSistema, string pEventoWindowsLog, string pEventoWindowsFonte) {
            this.EventoWindowsLog = pEventoWindowsLog;
            this.EventoWindowsFonte = pEventoWindowsFonte;

            // A null argument is replaced by a parameter set built from the log name and source
            // plus null/false/null arguments. This keeps the later reads of the log flags and
            // URLEDIWS free of null references.
            if (pParametroSistema == null) {
                this.ParametroSistema = new PelvivioSistema(this.EventoWindowsLog, this.EventoWindowsFonte, null, false, null);
            }
            else {
                this.ParametroSistema = pParametroSistema;
            }
            // Must come after ParametroSistema is resolved, because the logger reads its logDebug,
            // logError, logWarning and logSQL flags at construction.
            log = new LogIncluir(
                enuCodigoServico.IxlaNorWS,
                this.EventoWindowsLog,
                this.EventoWindowsFonte,
                null,
                true,
                this.ParametroSistema.logDebug,
                this.ParametroSistema.logError,
                this.ParametroSistema.logWarning,
                this.ParametroSistema.logSQL);

            drateVioVirtual2 = new DrateVioVirtual2();
            // Set before any call, so this timeout applies to every request made by every method
            // of the instance.
            drateVioVirtual2.Timeout = 600000;
            var URL = ParametroSistema.URLEDIWS;
            // When URLEDIWS is null or empty, Url is not assigned and the client keeps whatever
            // default address it was built with.
            if (!String.IsNullOrEmpty(URL)) {
                // Makes the base end in one slash before the fixed path is appended. For example,
                // the base "srv/app" becomes "srv/app/DrateVio/EDIWS/DrateVioVirtual2.asmx". A
                // base that already ends in "/" is used as it is, and only the last character is
                // checked.
                if (URL.Substring(URL.Length - 1, 1) != @"/") {
                    URL += "/";
                }

                drateVioVirtual2.Url = URL + "DrateVio/EDIWS/DrateVioVirtual2.asmx";
            }
        }

        #endregion Construtores

        #region Metodos

        /// <summary>
        /// Forwards the cancellation request. Unlike several methods below, its catch path never
        /// returns null: it returns a result with CodigoRetorno false and the error details in
        /// DescricaoRetorno.
        /// </summary>
        public RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, int diferenciadorNumero, int serie, int numeroSequencia, int codigoUsuario, string justificativa) {
            // Created before the call but only filled and returned in the catch block. A
            // successful call returns the client's own object instead.
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try {
                return drateVioVirtual2.CancelamentoDocumentoEletronico(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, diferenciadorNumero, serie, numeroSequencia, codigoUsuario, justificativa);
            }
            catch (Exception erro) {
                // Logs before building the reply text. ToString is not overridden in this class,
                // so the prefix is the full type name, for example
                // "Repositorio.Services.IxlaNorWS.DratevioVirtual2.CancelamentoDocumentoEletronico".
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".CancelamentoDocumentoEletronico", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                // These null guards give String.Format empty strings in place of missing parts.
                // The inner exception's ToString includes its own type, message and stack.
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                // The verbatim string keeps its line breaks, so the description has four labelled
                // lines ending in ";". The fourth value is the client Url, or an empty string when
                // Url is null.
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// Returns the client result converted with ToString, or null on any failure. A null result
        /// from the client makes ToString throw inside the try block, so that case also ends in a
        /// logged error and a null return.
        /// </summary>
        public string ConsultarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) {
            try {
                return drateVioVirtual2.ConsultarDocumentoEletronico(chaveAcessoWS, chaveAcessoDocumento).ToString();
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ConsultarDocumentoEletronico", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// Same pattern as ConsultarDocumentoEletronico, with grupo, empresa, filial and unidade
        /// also passed to the client. Any failure, including a null client result, yields null.
        /// </summary>
        public string ConsultarDocumentoEletronicoTerceiro(string chaveAcessoWS, int grupo, int empresa, int filial, int unidade, string chaveAcessoDocumento) {
            try {
                return drateVioVirtual2.ConsultarDocumentoEletronicoTerceiro(chaveAcessoWS, grupo, empresa, filial, unidade, chaveAcessoDocumento).ToString();
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ConsultarDocumentoEletronicoTerceiro", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }


        /// <summary>
        /// Retorna a versão do EDI WS
        /// </summary>
        /// <returns>System.String</returns>
        public string Versao() {
            // Returns null when the service call fails, so callers must check for null before
            // using the version text.
            try {
                return drateVioVirtual2.Versao();
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".Versao", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// Unlike ConsultarStatusServico, a failure here returns null instead of a result with
        /// CodigoRetorno false, so callers must check for null.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(int grupo, int empresa, int filial, int unidade) {
            try {
                return drateVioVirtual2.ConsultarNFeDestinatario(grupo, empresa, filial, unidade);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ConsultarNFeDestinatario", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// Returns the client's status result. On failure it returns a local result with
        /// CodigoRetorno false and the formatted error text.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ConsultarStatusServico(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade) {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try {
                return drateVioVirtual2.ConsultarStatusServico(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ConsultarStatusServico", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// Same handling as ConsultarStatusServico. The extra servicoVirtualContingencia value is
        /// passed to the client without any check.
        /// </summary>
        public RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string servicoVirtualContingencia) {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try {
                return drateVioVirtual2.ConsultarStatusServicoVirtualContigencia(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, servicoVirtualContingencia);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ConsultarStatusServicoVirtualContigencia", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// Passes usuarioMark straight to the client and returns null on failure.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(int grupo, int empresa, int filial, int usuarioMark) {
            try {
                return drateVioVirtual2.DownloadNFeDestinatario(grupo, empresa, filial, usuarioMark);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".DownloadNFeDestinatario", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// Variant of DownloadNFeDestinatario that passes a sequence number in place of the user.
        /// It also returns null on failure.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(int grupo, int empresa, int filial, int sequencia) {
            try {
                return drateVioVirtual2.DownloadNFeDestinatarioSeq(grupo, empresa, filial, sequencia);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".DownloadNFeDestinatarioSeq", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// Downloads by access key. On failure it returns a result with CodigoRetorno false and the
        /// error text, not null.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(int grupo, int empresa, int filial, string chaveAcesso) {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try {
                return drateVioVirtual2.DownloadNFeDistribuicaoDFe(grupo, empresa, filial, chaveAcesso);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".DownloadNFeDistribuicaoDFe", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// Sends the event for a lot identified by grupo, empresa, uf and numeroLote. It returns
        /// null on failure.
        /// </summary>
        public RetornoDrateVioVirtual2 EnviarEventoCCe(int grupo, int empresa, string uf, long numeroLote) {
            try {
                return drateVioVirtual2.EnviarEventoCCe(grupo, empresa, uf, numeroLote);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".EnviarEventoCCe", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// Checks the lot locally before any sending happens. The lot must exist and must still be
        /// pending transmission. CTe lots with layout "4.00" are sent by the CTe helper, and every
        /// other lot is sent through the client. All failures come back as a
        /// RetornoDrateVioVirtual2 with SituacaoProcessamento Item2 and a text in Mensagem.
        /// </summary>
        public RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote) {
            // One object serves both the two early aborts and the catch block, and it is returned
            // only on those paths.
            RetornoDrateVioVirtual2 retErro = new RetornoDrateVioVirtual2();            
            try {
                // The transaction is opened and given the log callback before the repository is
                // used. The CTe helper receives this same open transaction, and both using blocks
                // are disposed on the early returns as well.
                using (DAL.Contexto.Transacao t = new DAL.Contexto.Transacao()) {
                    t.SetProcedureLog(log.GravaLog);

                    using (DAL.Repositorios.documentoeletronicoloteRepositorio bo = new DAL.Repositorios.documentoeletronicoloteRepositorio(log.GravaLog)) {
                        // Matches on all five key values. FirstOrDefault takes the first matching
                        // row, or null when there is none, so duplicate rows are not reported.
                        var lote = bo.Get(x => x.grupo == pGrupo && x.empresa == pEmpresa && x.uf == pUF && x.tipodocumento == pTipoDocumento && x.numerolote == pNumeroLote).FirstOrDefault();
                        // A missing lot aborts without contacting the service.
                        // SituacaoProcessamento is Item2 and the message says the lot was not
                        // found.
                        if (lote == null) {
                            retErro.SituacaoProcessamento = Repositorio.Services.WS.Drateviovirtual2.SituacaoProcessamento.Item2;
                            retErro.Mensagem = "Processo Abortado! Lote não encontrado.";
                            
                            return retErro;
                        }

                        // Any situacao other than PendenteTransmissao aborts. This stops a lot
                        // that has left the pending state from being sent again through this
                        // method.
                        if (lote.situacao != (int)enuSituacaoMensagem.PendenteTransmissao) {
                            retErro.SituacaoProcessamento = Repositorio.Services.WS.Drateviovirtual2.SituacaoProcessamento.Item2;
                            retErro.Mensagem = "Processo Abortado! Lote já foi transmitido.";

                            return retErro;
                        }

                        // The type and version must both match for the helper to be used, and the
                        // version is compared as the exact string "4.00". The helper gets the open
                        // transaction, the logger and the loaded lot, and its result is returned
                        // without calling drateVioVirtual2.
                        if (pTipoDocumento == (int)enuTipoDocumento.CTe && lote.versaolayout == "4.00") {
                            DratevioVirtual2IWS.CTe c = new DratevioVirtual2IWS.CTe(this.ParametroSistema, this.EventoWindowsLog, this.EventoWindowsFonte);
                            return c.EnviarLoteDocumentoEletronicoLote(t, log, pChaveAcessoWS, pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, lote);
                        }
                    }
                }

                // Reached only for lots that passed both checks but are not CTe with layout
                // "4.00". It runs after both using blocks have closed, so the web service call is
                // made outside the transaction.
                return drateVioVirtual2.EnviarLoteDocumentoEletronicoLote(pChaveAcessoWS, pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
            }
            catch (Exception erro) {
                // Covers failures from the database lookup, the CTe helper and the client alike.
                // Because the aborts also use Item2, callers can tell these cases apart only by
                // Mensagem.
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".EnviarLoteDocumentoEletronicoLote", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retErro.SituacaoProcessamento = Repositorio.Services.WS.Drateviovirtual2.SituacaoProcessamento.Item2;
                retErro.Mensagem = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retErro;
            }
        }

        #region Dynamic
        /// <summary>
        /// Returns the XML text from the client, or null on failure.
        /// </summary>
        public string ExportXml(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) {
            try {
                return drateVioVirtual2.ExportXml(chaveAcessoWS, tipoDocumento, chaveAcessoDocumento);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ExportXml", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// Same as ExportXml but for the cancellation XML. It returns null on failure.
        /// </summary>
        public string ExportXmlCancelamento(string chaveAcessoWS, int tipoDocumento, string chaveAcessoDocumento) {
            try {
                return drateVioVirtual2.ExportXmlCancelamento(chaveAcessoWS, tipoDocumento, chaveAcessoDocumento);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ExportXmlCancelamento", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// All eleven values, including dtEmissao as a string, are passed to the client without
        /// checks. It returns null on failure.
        /// </summary>
        public string ExportXmlDynamic(int finalidade, int tipoDocumento, int grupo, int empresa, int filial, int unidade, string cnpjCpfCodigo, string dtEmissao, int diferenciadorNumero, int serie, int numeroSequencia) {
            try {
                return drateVioVirtual2.ExportXmlDynamic(finalidade, tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, dtEmissao, diferenciadorNumero, serie, numeroSequencia);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".ExportXmlDynamic", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        #endregion

        /// <summary>
        /// On failure it returns a result with CodigoRetorno false and the formatted error text.
        /// </summary>
        public RetornoDrateVioVirtual2Simples InutilizarDocumento(string chaveAcessoWS, int tipoDocumento, string chaveAcesso, string justificativa) {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();

            try {
                return drateVioVirtual2.InutilizarDocumento(chaveAcessoWS, tipoDocumento, chaveAcesso, justificativa);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".InutilizarDocumento", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// Passes the whole range from numeroInicial to numeroFinal to the client without checking
        /// the bounds here. Failures follow the same CodigoRetorno false pattern.
        /// </summary>
        public RetornoDrateVioVirtual2Simples InutilizarFaixa(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, int serie, int codigoUsuario, int ano, int numeroInicial, int numeroFinal, string justificativa) {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();

            try {
                return drateVioVirtual2.InutilizarFaixa(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, serie, codigoUsuario, ano, numeroInicial, numeroFinal, justificativa);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".InutilizarFaixa", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// ToList copies the client's returned sequence into a new List. Failures return null, and
        /// that includes a null sequence from the client, because ToList then throws inside the try
        /// block.
        /// </summary>
        public System.Collections.Generic.List<RetornoDrateVioVirtual2Simples> InutilizarLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, string UF, long numeroLote, string justificativa) {
            try {
                return drateVioVirtual2.InutilizarLote(chaveAcessoWS, tipoDocumento, grupo, empresa, UF, numeroLote, justificativa).ToList();
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".InutilizarLote", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                return null;
            }
        }

        /// <summary>
        /// On failure it sets SituacaoProcessamento to Item3, unlike
        /// EnviarLoteDocumentoEletronicoLote, which uses Item2. Mensagem carries the formatted
        /// error text.
        /// </summary>
        public RetornoDrateVioVirtual2 RetornoRecepcaoDocumentoEletronicoLote(string chaveAcessoWS, int tipoDocumento, int grupo, int empresa, int filial, int unidade, long numeroRecibo) {
            RetornoDrateVioVirtual2 retErro = new RetornoDrateVioVirtual2();            
            try {
                return drateVioVirtual2.RetornoRecepcaoDocumentoEletronicoLote(chaveAcessoWS, tipoDocumento, grupo, empresa, filial, unidade, numeroRecibo);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".RetornoRecepcaoDocumentoEletronicoLote", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retErro.SituacaoProcessamento = Repositorio.Services.WS.Drateviovirtual2.SituacaoProcessamento.Item3;
                retErro.Mensagem = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retErro;
            }
        }

        /// <summary>
        /// On failure it returns a result with CodigoRetorno false and the error details.
        /// </summary>
        public RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string chaveAcessoWS, string chaveAcessoDocumento) {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try {
                return drateVioVirtual2.SincronizarDocumentoEletronico(chaveAcessoWS, chaveAcessoDocumento);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".SincronizarDocumentoEletronico", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// Same handling as SincronizarDocumentoEletronico, but the client call syncs the events
        /// for the document.
        /// </summary>
        public RetornoDrateVioVirtual2Simples SincronizarEventos(string chaveAcessoWS, string chaveAcessoDocumento) {
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try {
                return drateVioVirtual2.SincronizarEventos(chaveAcessoWS, chaveAcessoDocumento);
            }
            catch (Exception erro) {
                log.GravarLog(enuTipoLog.Error, this.ToString() + ".SincronizarEventos", erro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                var erroString = (erro.Message == null ? "" : erro.Message.ToString());
                var erroInnerException = (erro.InnerException == null ? "" : erro.InnerException.ToString());
                var erroStackTrace = (erro.StackTrace == null ? "" : erro.StackTrace.ToString());
                var erroURL = (drateVioVirtual2.Url == null ? "" : drateVioVirtual2.Url);
                retorno.CodigoRetorno = false;
                retorno.DescricaoRetorno = String.Format(@"Erro IxlaNorWS, Message: {0};
 InnerException: {1};
 StackTrace: {2};
 StackTrace: {3}", erroString, erroInnerException, erroStackTrace, erroURL);
                return retorno;
            }
        }

        /// <summary>
        /// Libera os recursos do cliente do web service usado pela classe.
        /// </summary>
        public void Dispose() {
            // Only the client is released. The field is not cleared, so a second call to Dispose
            // calls the client's Dispose again.
            if (drateVioVirtual2 != null) {
                drateVioVirtual2.Dispose();
            }
        }
        #endregion Metodos
    }
}
