/*
 * Wraps a generated PEF web service proxy. For a few operations it also reads local database
 * records and may hand the work to the Extratta class instead of the service. The constructor
 * builds the state that every method shares: the system parameters, a LogIncluir set up from their
 * log flags, and the proxy with a long timeout and a URL taken from URLEDIWS. Most methods pass
 * their arguments unchanged to the proxy method of the same name. On an exception they log it and
 * return either null or a RetornoWSDrateVio carrying SituacaoEnvio.Item2 and the exception text.
 * EnviarAdiantamentoFrotaPropria, PagarParcelasMarcadas and ConsultarSituacaoParcela open a DAL
 * transaction, read rows and choose Extratta when the administrator code is 176; Dispose releases
 * only the proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Repositorio.Entidades.Repositorios;
using Services.WS.PEF;

namespace Repositorio.Services
{
    namespace IxlaNorWS
    {
        namespace PEF
        {
            public class PEF : IDisposable
            {
                /// <summary>
                /// Nome do evento que irá salvar na fonte
                /// </summary>
                private string EventoWindowsLog;
                /// <summary>
                /// "Nome do sistema"
                /// </summary>
                private string EventoWindowsFonte;

                /// <summary>
                /// Supplies URLEDIWS for the proxy address and the four log flags for the logger,
                /// and is handed to every Extratta instance this class creates.
                /// </summary>
                private Repositorio.Services.Maintenance.IxlaNorWS ParametroSistema;

                /// <summary>
                /// Logger shared by all methods. Its GravaLog member is registered as the
                /// procedure-log callback on each Transacao opened here, and GravarLog records
                /// caught exceptions under the class name plus the method name.
                /// </summary>
                private Repositorio.Services.Maintenance.LogIncluir log;


                /// <summary>
                /// Needs global:: because, inside namespace Repositorio, the name Services would
                /// bind to Repositorio.Services instead of the root Services namespace that holds
                /// the generated proxy. The unqualified PEF would also resolve to this class.
                /// </summary>
                private global::Services.WS.PEF.PEF pefWS;
                /// <summary>
                /// pParametroSistema may be null. In that case a new IxlaNorWS is built from the
                /// two event names, so the log flags and the service URL come from that object
                /// instead of one supplied by the caller.
                /// </summary>
                public PEF(Repositorio.Services.Maintenance.IxlaNorWS pParametroSistema, string pEventoWindowsLog, string pEventoWindowsFonte)
                {
                    EventoWindowsLog = pEventoWindowsLog;
                    EventoWindowsFonte = pEventoWindowsFonte;

                    if (pParametroSistema == null)
                    {
                        ParametroSistema = new Repositorio.Services.Maintenance.IxlaNorWS(EventoWindowsLog, EventoWindowsFonte, null, false, null);
                    }
                    else
                    {
                        ParametroSistema = pParametroSistema;
                    }

                    // Must run after ParametroSistema is settled, because it reads the debug,
                    // error, warning and SQL flags from it. Moving it before the null check would
                    // dereference a null parameter object whenever none was passed.
                    log = new Maintenance.LogIncluir(Repositorio.Services.Maintenance.Enums.enuCodigoServico.IxlaNorWS, EventoWindowsLog, EventoWindowsFonte, null, true, ParametroSistema.logDebug, ParametroSistema.logError, ParametroSistema.logWarning, ParametroSistema.logSQL);

                    pefWS = new global::Services.WS.PEF.PEF();
                    // 600000 milliseconds is ten minutes per call. After that the proxy throws,
                    // and the catch blocks below log the exception.
                    pefWS.Timeout = 600000;

                    // A null or empty URLEDIWS leaves the proxy's Url as it was constructed.
                    // Otherwise a trailing slash is ensured, so a base ending in "host" and one
                    // ending in "host/" both give ".../host/DrateVio/EDIWS/PEF.asmx".
                    string URLDratevio = ParametroSistema.URLEDIWS;
                    if (!string.IsNullOrEmpty(URLDratevio))
                    {
                        // Substring(Length - 1, 1) reads the last character. It cannot go out of
                        // range here, because the IsNullOrEmpty check guarantees a length of at
                        // least 1.
                        if (URLDratevio.Substring(URLDratevio.Length - 1, 1) != "/")
                            URLDratevio += "/";

                        pefWS.Url = URLDratevio + "DrateVio/EDIWS/PEF.asmx";
                    }

                }

                /// <summary>
                /// Plain pass-through. The proxy's result is returned as is, and any exception is
                /// logged as an error tagged ".EnviarContratoFrete" and turned into null, so
                /// callers must test for null.
                /// </summary>
                public RetornoWSDrateVio EnviarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    try
                    {
                        return pefWS.EnviarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".EnviarContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Same contract as EnviarContratoFrete: the service result, or null on any
                /// exception. The Transacao opened around the call only receives the log callback;
                /// it is not passed to the web service, and it is disposed before the result is
                /// returned.
                /// </summary>
                public RetornoWSDrateVio EnviarPagamentoAvulso(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                    try
                    {
                        using (DAL.Contexto.Transacao trans = new DAL.Contexto.Transacao())
                        {
                            trans.SetProcedureLog(log.GravaLog);
                            retorno = pefWS.EnviarPagamentoAvulso(pGrupo, pEmpresa, pSequenciaPEF);
                        }
                        return retorno;
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".EnviarPagamentoAvulso", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }


                /// <summary>
                /// Reads the advance record through the fnc_pef_adiantamento_frotapropria_select
                /// function inside one transaction, then chooses the integration by its
                /// codigoadministradora. Code 176 goes to Extratta.IntegrarViagem. Any other code
                /// reuses the web service's EnviarPagamentoAvulso, and the reply is mapped into a
                /// RetornoWSPEF so both paths return the same type. On any exception the method
                /// logs it and returns null.
                /// </summary>
                public Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF EnviarAdiantamentoFrotaPropria(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF retorno = new Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF();
                    try
                    {
                        using (Repositorio.DAL.Contexto.Transacao trans = new Repositorio.DAL.Contexto.Transacao())
                        {
                            trans.SetProcedureLog(log.GravaLog);

                            using (Repositorio.DAL.Funcoes.fnc_pef_adiantamento_frotapropria_selectFuncao rep = new Repositorio.DAL.Funcoes.fnc_pef_adiantamento_frotapropria_selectFuncao(trans.getContext()))
                            {

                                Repositorio.Entidades.Funcoes.fnc_pef_adiantamento_frotapropria_select pef = rep.Executar(pGrupo, pEmpresa, pSequenciaPEF);

                                // Example: codigoadministradora 176 sends the trip to Extratta
                                // inside trans. A value such as 10 takes the SOAP call, whose
                                // Sucesso and MensagemCompleta are copied field by field.
                                if (pef.codigoadministradora == 176)
                                {
                                    // integrar a viagem na extratta
                                    Extratta extrt = new Extratta(ParametroSistema, EventoWindowsLog, EventoWindowsFonte);
                                    // Extratta receives the open transaction and the record just
                                    // read, so it works with the same context the lookup used.
                                    retorno = extrt.IntegrarViagem(trans, pef);

                                }
                                else
                                {
                                    RetornoWSDrateVio wsretorno = new RetornoWSDrateVio();

                                    wsretorno = pefWS.EnviarPagamentoAvulso(pGrupo, pEmpresa, pSequenciaPEF);
                                    // If the service returns null, reading Sucesso throws, and the
                                    // catch below makes the method return null.
                                    retorno.sucesso = wsretorno.Sucesso;
                                    retorno.mensagem = wsretorno.MensagemCompleta;
                                }
                            }
                        }
                        return retorno;
                    }
                    catch (Exception ex)
                    {
                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        retorno.sucesso = false;
                        retorno.mensagem = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        // Logged under the method name. The method then returns null to its
                        // caller.
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".EnviarAdiantamentoFrotaPropria", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }


                /// <summary>
                /// ToList copies the proxy's array into a List. If the service returns a null
                /// array, ToList throws ArgumentNullException, which is caught and becomes null
                /// like any other failure.
                /// </summary>
                public List<RetornoWSDrateVio> EnviarContratosFretePendentes(int pGrupo, int pEmpresa, int pCodigoUsuario)
                {
                    try
                    {
                        return pefWS.EnviarContratosFretePendentes(pGrupo, pEmpresa, pCodigoUsuario).ToList();
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".EnviarContratosFretePendentes", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Unlike the null-returning wrappers, this one turns a failure into a
                /// RetornoWSDrateVio. Its SituacaoEnvio is Item2 and its MensagemCompleta joins the
                /// exception message, inner exception, stack trace and proxy URL, so callers get an
                /// object even when the call throws.
                /// </summary>
                public RetornoWSDrateVio CancelarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
                {
                    try
                    {
                        return pefWS.CancelarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".CancelarContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        // Each part becomes an empty string when null, so string.Format never
                        // receives a null. InnerException.ToString() includes the inner type,
                        // message and stack, so the final text can be long.
                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                        retorno.SituacaoEnvio = SituacaoEnvio.Item2;
                        retorno.MensagemCompleta = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        return retorno;
                    }
                }

                /// <summary>
                /// Same failure contract as CancelarContratoFrete: log first, then return an Item2
                /// result holding the formatted exception text and the proxy URL.
                /// </summary>
                public RetornoWSDrateVio InterromperContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoInterromper)
                {
                    try
                    {
                        return pefWS.InterromperContratoFrete(pGrupo, pEmpresa, pSequenciaPEF, pMotivoInterromper);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".InterromperContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                        retorno.SituacaoEnvio = SituacaoEnvio.Item2;
                        retorno.MensagemCompleta = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        return retorno;
                    }
                }

                /// <summary>
                /// Same failure contract as CancelarContratoFrete. The exception is logged, then an
                /// Item2 result with the formatted details is returned instead of null.
                /// </summary>
                public RetornoWSDrateVio LiberarViagemContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    try
                    {
                        return pefWS.LiberarViagemContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".LiberarViagemContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                        retorno.SituacaoEnvio = SituacaoEnvio.Item2;
                        retorno.MensagemCompleta = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        return retorno;
                    }
                }

                /// <summary>
                /// Returns the proxy's result, or null on exception. No error object is built here.
                /// </summary>
                public RetornoWSDrateVio ConsultarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    try
                    {
                        return pefWS.ConsultarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".ConsultarContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Pass-through that returns null after logging when the call throws.
                /// </summary>
                public RetornoWSDrateVio AtualizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    try
                    {
                        return pefWS.AtualizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".AtualizarContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// The failure result sets Sucesso to false explicitly, together with SituacaoEnvio
                /// Item2, so callers that test either field see the failure. The proxy URL appears
                /// under the UrlWebService label.
                /// </summary>
                public RetornoWSDrateVio RetificarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    try
                    {
                        return pefWS.RetificarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".RetificarContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                        retorno.Sucesso = false;
                        retorno.SituacaoEnvio = SituacaoEnvio.Item2;
                        retorno.MensagemCompleta = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        return retorno;
                    }
                }

                /// <summary>
                /// Pass-through that returns null after logging when the call throws.
                /// </summary>
                public RetornoWSDrateVio EncerrarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    try
                    {
                        return pefWS.EncerrarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".EncerrarContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Pass-through that returns null after logging when the call throws.
                /// </summary>
                public RetornoWSDrateVio AlterarValoresContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
                {
                    try
                    {
                        return pefWS.AlterarValoresContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".AlterarValoresContratoFrete", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// pDocumentoViagem is forwarded unchanged. Failures are handled as in
                /// RetificarContratoFrete: Sucesso false, SituacaoEnvio Item2 and the formatted
                /// exception text.
                /// </summary>
                public RetornoWSDrateVio ContratoFretePDF(int pGrupo, int pEmpresa, long pSequenciaPEF, string pDocumentoViagem)
                {
                    try
                    {
                        return pefWS.ContratoFretePDF(pGrupo, pEmpresa, pSequenciaPEF, pDocumentoViagem);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".ContratoFretePDF", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                        retorno.Sucesso = false;
                        retorno.SituacaoEnvio = SituacaoEnvio.Item2;
                        retorno.MensagemCompleta = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n UrlWebService: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        return retorno;
                    }
                }

                /// <summary>
                /// Failures return an Item2 result with the formatted exception text. Sucesso is
                /// not assigned in this catch, unlike RetificarContratoFrete.
                /// </summary>
                public RetornoWSDrateVio ImportarOperacao(int pGrupo, int pEmpresa, int pAdministradoraPEF)
                {
                    try
                    {
                        return pefWS.ImportarOperacao(pGrupo, pEmpresa, pAdministradoraPEF);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".ImportarOperacao", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                        retorno.SituacaoEnvio = SituacaoEnvio.Item2;
                        retorno.MensagemCompleta = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        return retorno;
                    }
                }

                /// <summary>
                /// All five arguments, including pDataConsulta, go to the service unchanged.
                /// Failures return an Item2 result with the exception text, as in ImportarOperacao.
                /// </summary>
                public RetornoWSDrateVio ImportarConciliacaoFinanceira(int pUsuario, int pGrupo, int pEmpresa, int pAdministradoraPEF, DateTime pDataConsulta)
                {
                    try
                    {
                        return pefWS.ImportarConciliacaoFinanceira(pUsuario, pGrupo, pEmpresa, pAdministradoraPEF, pDataConsulta);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".ImportarConciliacaoFinanceira", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                        string UrlWebService = pefWS.Url == null ? "" : pefWS.Url;

                        RetornoWSDrateVio retorno = new RetornoWSDrateVio();
                        retorno.SituacaoEnvio = SituacaoEnvio.Item2;
                        retorno.MensagemCompleta = string.Format("Erro IxlaNorWS, Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n StackTrace: {3}", ExMessage, ExInnerException, ExStackTrace, UrlWebService);
                        return retorno;
                    }
                }

                /// <summary>
                /// The installment is identified by grupo, empresa, filial, unidade and sequencia.
                /// The new situation code is forwarded as given, and the method returns null on
                /// exception.
                /// </summary>
                public RetornoWSDrateVio AlterarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoParcela)
                {
                    try
                    {
                        return pefWS.AlterarSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSituacaoParcela);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".AlterarSituacaoParcela", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Uses the same five-part installment key as AlterarSituacaoParcela. The method
                /// returns null after logging if the call throws.
                /// </summary>
                public RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
                {
                    try
                    {
                        return pefWS.PagarParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".PagarParcela", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// For each contaapagar row marked by pUsuarioMark, loads its
                /// pagamentoeletronicofrete and the first composition row matching grupo, empresa
                /// and sequenciapef. Rows whose administrator is 176 and whose composition
                /// tipodocumento is 51 are settled at once through Extratta.LiquidarViagem. Any
                /// other row only sets a flag that triggers one web service call later. Example:
                /// three marked rows, two of them 176/51 and one not, give two local results
                /// followed by everything the service returns.
                /// </summary>
                public List<RetornoWSDrateVio> PagarParcelasMarcadas(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pUsuarioMark)
                {
                    List<RetornoWSDrateVio> retorno = new List<global::Services.WS.PEF.RetornoWSDrateVio>();
                    try
                    {

                        // One non-Extratta row is enough to set this. The service then receives
                        // the same five filters, not a list of rows.
                        bool executarWebService = false;

                        using (Repositorio.DAL.Contexto.Transacao trans = new Repositorio.DAL.Contexto.Transacao())
                        {
                            trans.SetProcedureLog(log.GravaLog);

                            using (DAL.Repositorios.contaapagarRepositorio rep = new DAL.Repositorios.contaapagarRepositorio(trans.getContext()))
                            {
                                // ConsultarMarcados selects rows by the five filter values. An
                                // empty selection adds nothing and leaves the flag false, so the
                                // method returns an empty list.
                                foreach (Repositorio.Entidades.Repositorios.contaapagar item in rep.ConsultarMarcados(pGrupo, pEmpresa, pFilial, pUnidade, pUsuarioMark))
                                {
                                    // Created for every row but added to retorno only in the
                                    // Extratta branch.
                                    RetornoWSDrateVio retItem = new RetornoWSDrateVio();

                                    pagamentoeletronicofrete pef = null;
                                    using (DAL.Repositorios.pagamentoeletronicofreteRepositorio rPef = new DAL.Repositorios.pagamentoeletronicofreteRepositorio(trans.getContext()))
                                    {
                                        // FirstOrDefault yields null when no matching row exists.
                                        // The condition below would then throw, ending the loop in
                                        // the catch.
                                        pef = rPef.Get(x => x.grupo == item.grupo && x.empresa == item.empresa && x.sequencia == item.sequenciapef).FirstOrDefault();
                                    }

                                    pagamentoeletronicofrete_composicao Composicao = null;
                                    using (DAL.Repositorios.pagamentoeletronicofrete_composicaoRepositorio rComposicao = new DAL.Repositorios.pagamentoeletronicofrete_composicaoRepositorio(trans.getContext()))
                                    {
                                        // Also takes only the first matching composition row. A
                                        // null here, or a null administradorapef, throws at the
                                        // condition below.
                                        Composicao = rComposicao.Get(x => x.grupo == item.grupo && x.empresa == item.empresa && x.sequencia == item.sequenciapef).FirstOrDefault();
                                    }

                                    //Verificar o tipo do pagamento para saber com qual financeira o pagamento será gerado

                                    if (pef.administradorapef.Value == 176 && Composicao.tipodocumento == 51)
                                    {
                                        // DIRECIONAR PARA EXTRATTA CASO SEJA PEF EM PECUNIA // ADIANTAMENTO AVULSO
                                        Extratta extrt = new Extratta(ParametroSistema, EventoWindowsLog, EventoWindowsFonte);
                                        Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF dratevioretorno = new Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF();

                                        // LiquidarViagem receives the marked row and the open
                                        // transaction. Its sucesso and mensagem are copied into
                                        // the proxy's result type so the list holds one type.
                                        dratevioretorno = extrt.LiquidarViagem(item, trans);

                                        retItem.Sucesso = dratevioretorno.sucesso;
                                        retItem.MensagemCompleta = dratevioretorno.mensagem;
                                        retorno.Add(retItem);
                                    }
                                    else
                                    {
                                        executarWebService = true;
                                    }
                                }
                            }
                        }

                        if (executarWebService)
                        {
                            // Runs after the using blocks close, so the transaction is already
                            // disposed when the service is called. Every item the service returns
                            // is appended after the local results.
                            foreach (RetornoWSDrateVio item in pefWS.PagarParcelasMarcadas(pGrupo, pEmpresa, pFilial, pUnidade, pUsuarioMark).ToList())
                            {
                                retorno.Add(item);
                            }
                        }


                    }
                    catch (Exception ex)
                    {
                        // A failure keeps what was collected: retorno still holds any results
                        // added before the exception, and one summary item is appended.
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".PagarParcelasMarcadas", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        string ExMessage = ex.Message == null ? "" : ex.Message.ToString();
                        string ExInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string ExStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                        RetornoWSDrateVio retItem = new RetornoWSDrateVio();
                        // The error item carries the input grupo, empresa, filial and unidade,
                        // with SequenciaParcela set to 0.
                        retItem.GrupoParcela = pGrupo;
                        retItem.EmpresaParcela = pEmpresa;
                        retItem.FilialParcela = pFilial;
                        retItem.UnidadeParcela = pUnidade;
                        retItem.SequenciaParcela = 0;
                        retItem.SituacaoEnvio = SituacaoEnvio.Item2;
                        // Unlike the other wrappers, this message has no proxy URL.
                        retItem.MensagemCompleta = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", ExMessage, ExInnerException, ExStackTrace);
                        retorno.Add(retItem);

                    }
                    // Reached on success and on failure, so this method returns a list and not
                    // null.
                    return retorno;
                }

                /// <summary>
                /// Finds the payable row by its five key fields, then reads the advance record for
                /// its sequenciapef to decide where the status comes from. Code 176 asks
                /// Extratta.ConsultarPagamento, and any other code asks the web service. Any
                /// exception, including a missing row, is logged and the method returns null.
                /// </summary>
                public RetornoWSDrateVio ConsultarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
                {
                    RetornoWSDrateVio retorno = new global::Services.WS.PEF.RetornoWSDrateVio();
                    try
                    {

                        using (Repositorio.DAL.Contexto.Transacao trans = new Repositorio.DAL.Contexto.Transacao())
                        {
                            trans.SetProcedureLog(log.GravaLog);
                            using (DAL.Repositorios.contaapagarRepositorio rp = new DAL.Repositorios.contaapagarRepositorio(trans.getContext()))
                            {
                                contaapagar item = rp.Get(x => x.grupo == pGrupo && x.empresa == pEmpresa && x.filial == pFilial && x.unidade == pUnidade && x.sequencia == pSequencia).FirstOrDefault();

                                // item.sequenciapef.Value throws InvalidOperationException when
                                // the row has no PEF sequence, and a null item throws
                                // NullReferenceException. Both are caught below.
                                Repositorio.Entidades.Funcoes.fnc_pef_adiantamento_frotapropria_select pef = new Repositorio.DAL.Funcoes.fnc_pef_adiantamento_frotapropria_selectFuncao(trans.getContext()).Executar(pGrupo, pEmpresa, item.sequenciapef.Value);

                                if (pef.codigoadministradora == 176)
                                {
                                    //caso for administradora extratta 
                                    Extratta extrt = new Extratta(ParametroSistema, EventoWindowsLog, EventoWindowsFonte);
                                    Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF dratevioretorno = new Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF();

                                    dratevioretorno = extrt.ConsultarPagamento(trans, item, pef);

                                    // For Extratta only Sucesso, MensagemCompleta and
                                    // CodigoSituacaoAdministradora are filled. Other fields keep
                                    // the values of a newly constructed object.
                                    retorno.Sucesso = dratevioretorno.sucesso;
                                    retorno.MensagemCompleta = dratevioretorno.mensagem;
                                    retorno.CodigoSituacaoAdministradora = dratevioretorno.codigoSituacaoAdministradora;

                                }
                                else
                                {
                                    // Replaces retorno entirely with the service's result, which
                                    // the method returns as is.
                                    retorno = pefWS.ConsultarSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                                }
                            }

                        }

                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".ConsultarSituacaoParcela", ex, true, EventoWindowsLog, EventoWindowsFonte);

                        return null;
                    }
                    return retorno;
                }

                /// <summary>
                /// Same five-part key as ConsultarSituacaoParcela, but it always goes to the web
                /// service, with no Extratta branch. The method returns null on exception.
                /// </summary>
                public RetornoWSDrateVio AtualizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
                {
                    try
                    {
                        return pefWS.AtualizarSituacaoParcela(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".AtualizarSituacaoParcela", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Same ToList behavior as EnviarContratosFretePendentes: a null array from the
                /// service is caught and becomes null.
                /// </summary>
                public List<RetornoWSDrateVio> AtualizarSituacaoParacelasEmProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
                {
                    try
                    {
                        return pefWS.AtualizarSituacaoParacelasEmProcessamento(pGrupo, pEmpresa, pFilial, pUnidade).ToList();
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".AtualizarSituacaoParacelasEmProcessamento", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Pass-through for all four location filters. The method returns null after
                /// logging on exception.
                /// </summary>
                public RetornoWSDrateVio VerificaStatusParcelaAdiantamentosEfetivados(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
                {
                    try
                    {
                        return pefWS.VerificaStatusParcelaAdiantamentosEfetivados(pGrupo, pEmpresa, pFilial, pUnidade);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".VerificaStatusParcelaAdiantamentosEfetivados", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Returns the routing result type, RetornoWSRoterizacao. Every argument, including
                /// pAdministradora, is forwarded unchanged, and the method returns null on
                /// exception.
                /// </summary>
                public RetornoWSRoterizacao BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto, int pIdaVolta, string pCaminho, int pAdministradora)
                {
                    try
                    {
                        return pefWS.BuscarValorValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pCategoriaVeiculo, pTrajeto, pIdaVolta, pCaminho, pAdministradora);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".BuscarValorValePedagio", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Forwards the trajectory and administrator codes. The method returns null after
                /// logging if the call throws.
                /// </summary>
                public RetornoWSRoterizacao IncluirRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto, int pAdministradora)
                {
                    try
                    {
                        return pefWS.IncluirRota(pGrupo, pEmpresa, pFilial, pUnidade, pTrajeto, pAdministradora);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".IncluirRota", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// pCodigoCadastro and pAdministradora go to the service unchanged. The method
                /// returns null on exception.
                /// </summary>
                public RetornoWSRoterizacao ConsultarRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, int pAdministradora)
                {
                    try
                    {
                        return pefWS.ConsultarRNTRC(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro, pAdministradora);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".ConsultarRNTRC", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Returns the tag result type, RetornoWSTag. The method returns null on exception,
                /// as the other tag and routing wrappers do.
                /// </summary>
                public RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro, int pAdministradora)
                {
                    try
                    {
                        return pefWS.ConsultarTagPedagio(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastro, pAdministradora);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".ConsultarTagPedagio", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// All nine arguments are forwarded in the service's order. The method returns null
                /// after logging on exception.
                /// </summary>
                public RetornoWSTag IncluirAdesaoTagPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, string pPlaca, string pCategoriaVeiculo, string pNumeroTag, int pAdministradora)
                {
                    try
                    {
                        return pefWS.IncluirAdesaoTagPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro, pPlaca, pCategoriaVeiculo, pNumeroTag, pAdministradora);
                    }
                    catch (Exception ex)
                    {
                        log.GravarLog(Maintenance.Enums.enuTipoLog.Error, ToString() + ".IncluirAdesaoTagPedagio", ex, true, EventoWindowsLog, EventoWindowsFonte);
                        return null;
                    }
                }

                /// <summary>
                /// Releases only the proxy; ParametroSistema and log are not touched. A second call
                /// disposes the proxy again.
                /// </summary>
                public void Dispose()
                {
                    if (pefWS != null)
                        pefWS.Dispose();
                }
            }
        }
    }
}
