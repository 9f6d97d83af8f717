/*
 * Imports MDFe XML documents for one integration record from a SOAP web service and stores them,
 * and runs a background polling loop for the CYVELOR integration. The import first asks
 * ObterProtocolos for the IDs of one day. It then splits them into batches of ten, calls ObterXML
 * once per batch, and passes every Autorizacao or Cancelamento XML to
 * IncluirXmlDocumentoEletronico inside the caller's Transacao. When the record is in specific-date
 * mode and the whole run finished, its stored date is moved forward one day or the mode is
 * switched off, so repeated calls walk day by day up to today. The CYVELOR loop opens a fresh
 * Transacao and LogIncluir per pass, runs ProcessarIntegracaoCYVELOR_ImportarPedido and then
 * ProcessarIntegracaoCYVELOR_GerarColeta, and sleeps between passes until bNonStop is cleared or
 * the integration parameter is turned off.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Repositorio.Services.Maintenance;
using System.Xml;
using System.Diagnostics;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;
using Repositorio.DAL;
using Repositorio.Entidades;
using Repositorio.DAL.Contexto;
using System.Text.RegularExpressions;

using Repositorio.Entidades.Repositorios;
using Repositorio.DAL.Repositorios;
using Repositorio.DAL.Repositorios.Base;

using System.IO.Compression;

using System.Net.Http;
using Newtonsoft.Json;



namespace Repositorio.Services.DrareTro
{
    public partial class ConsultarImportarDocumento
    {
        /// <summary>
        /// Runs one import pass for pIntegXmlEmitxml. Failures inside the main try are written
        /// through plog rather than thrown, and the method then returns early or moves on. Only the
        /// finally block writes back to the record, and only when consultaConcluida was set, so any
        /// early return leaves the stored date untouched and the same day is queried again on the
        /// next call.
        /// </summary>
        private void ProcessarImportacaoMULTICTE_ImportarXMLMDFe_Versao1(integracaoxmlemitidoterceiro_xml pIntegXmlEmitxml, Transacao pTransacao, Repositorio.Services.Maintenance.LogIncluir plog)
        {
            string jsonParam = "";
            string wsUrl = "";
            string mensagemResult = "";
            bool consultaConcluida = false;
            try
            {
                // ambienteemissao 1 selects the production URL; any other value, including 0,
                // falls to the homologation URL.
                if (pIntegXmlEmitxml.ambienteemissao == 1)
                    wsUrl = pIntegXmlEmitxml.urlwebserviceproducao;
                else
                    wsUrl = pIntegXmlEmitxml.urlwebservicehomologacao;

                // The client is disposed on every exit from this block, including the early
                // returns below.
                using (global::Services.WS.MultiCTe.MDFe.Versao1.MDFe wsObj = new global::Services.WS.MultiCTe.MDFe.Versao1.MDFe())
                {
                    // Removes every '/definitions?singlewsdl' segment, in any letter case, so a
                    // WSDL address stored in configuration becomes the service endpoint; for
                    // example '.../MDFe.svc/definitions?singleWsdl' becomes '.../MDFe.svc'.
                    // Addresses without that segment pass unchanged.
                    wsObj.Url = System.Text.RegularExpressions.Regex.Replace(wsUrl, @"([/]definitions[?]singlewsdl)", "", RegexOptions.IgnoreCase);
                    // The timeout comes from the shared system parameters and applies to every
                    // call made with wsObj, including each ObterXML batch.
                    wsObj.Timeout = ParametroSistema.TimeOutClientWebService;

                    string sData = "";
                    // The explicit pt-BR culture and dd/MM/yyyy pattern make the date string sent
                    // to the service independent of the server's regional settings.
                    CultureInfo culture = new CultureInfo("pt-BR");

                    // In specific-date mode the stored day is queried; otherwise today's date from
                    // the local clock is used.
                    if (pIntegXmlEmitxml.consultardataespecifica == 1)
                    {
                        // A missing date in specific-date mode is logged as Info, not Error, and
                        // the method returns before contacting the service; consultaConcluida
                        // stays false, so the finally block leaves the record as it is.
                        if (!pIntegXmlEmitxml.dtdataespecifica.HasValue)
                        {
                            mensagemResult = string.Format("Data específica para importação não definida.");

                            plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Info,
                                this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe",
                                mensagemResult,
                                /*xmlEntrada*/ null,
                                /*rota*/ null,
                                /*grupo*/ pIntegXmlEmitxml.grupo,
                                /*empresa*/ pIntegXmlEmitxml.empresa,
                                /*filial*/ pIntegXmlEmitxml.filial,
                                /*manifesto*/null,
                                /*coleta*/null,
                                /*fatura*/null,
                                /*documento*/null,
                                /*documentoEletronico*/null,
                                /*dataOperacao*/ null,
                                /*observacao*/ null,
                                /*tabelaID*/pIntegXmlEmitxml.id);
                            return;
                        }
                        sData = pIntegXmlEmitxml.dtdataespecifica.Value.ToString("dd/MM/yyyy", culture);
                    }
                    else
                        sData = DateTime.Now.ToString("dd/MM/yyyy", culture);

                    Repositorio.Entidades.Repositorios.filial Filial = null;
                    // The branch record is found by the group, company and branch keys of the
                    // integration record, through the caller's transaction context; its cnpj is
                    // sent with the password on both service calls.
                    using (Repositorio.DAL.Repositorios.filialRepositorio _filialRepositorio = new Repositorio.DAL.Repositorios.filialRepositorio(pTransacao.getContext()))
                        Filial = _filialRepositorio.Find(pIntegXmlEmitxml.grupo,pIntegXmlEmitxml.empresa,pIntegXmlEmitxml.filial);


                    // Filled by the call below; it stays null only if that call throws, and the
                    // method then returns before it is read.
                    global::Services.WS.MultiCTe.MDFe.Versao1.RetornoOfArrayOfintuHEDJ7Dj ArrayintuHEDJ7Dj = null;


                    try
                    {
                        // The same day string fills both date arguments, so one call covers a
                        // single day. Filial.cnpj is read inside this try, so a lookup that
                        // returned null is caught here and logged the same way as a failed service
                        // call.
                        ArrayintuHEDJ7Dj = wsObj.ObterProtocolos(Filial.cnpj, pIntegXmlEmitxml.senha, sData, sData, null);
                    }
                    catch (Exception erroWebService)
                    {
                        // Only the resolved URL goes into the message; the exception itself is
                        // passed as the error argument so its details reach the log and the
                        // Windows event log source.
                        mensagemResult = string.Format("Url WebService: {0},", wsObj.Url);

                        plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                                this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe.AcessoWebService",
                                mensagemResult,
                                /*xmlEntrada*/ null,
                                /*rota*/ null,
                                /*grupo*/ pIntegXmlEmitxml.grupo,
                                /*empresa*/ pIntegXmlEmitxml.empresa,
                                /*filial*/ pIntegXmlEmitxml.filial,
                                /*manifesto*/ null,
                                /*coleta*/ null,
                                /*fatura*/ null,
                                /*documento*/ null,
                                /*documentoEletronico*/ null,
                                /*dataOperacao*/ null,
                                /*observacao*/ null,
                                /*tabelaID*/ pIntegXmlEmitxml.id,
                                /*erro*/erroWebService,
                                /*sistemaLog*/EventoWindowsLog,
                                /*sistemaLogFonte*/EventoWindowsFonte);
                        // Returning here skips the batching and leaves consultaConcluida false, so
                        // in specific-date mode the same day is retried on the next pass.
                        return;
                    }

                    // A reply that arrives but carries Status false is treated like a failed call:
                    // its Mensagem is logged and nothing is imported.
                    if (!ArrayintuHEDJ7Dj.Status)
                    {
                        mensagemResult = string.Format("Ocorreu um erro ao ObterProtocolos, Status: {0}, Mensagem: {1}.", ArrayintuHEDJ7Dj.Status, ArrayintuHEDJ7Dj.Mensagem);

                        plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                                this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe",
                                mensagemResult,
                                /*xmlEntrada*/ null,
                                /*rota*/ null,
                                /*grupo*/ pIntegXmlEmitxml.grupo,
                                /*empresa*/ pIntegXmlEmitxml.empresa,
                                /*filial*/ pIntegXmlEmitxml.filial,
                                /*manifesto*/ null,
                                /*coleta*/ null,
                                /*fatura*/ null,
                                /*documento*/ null,
                                /*documentoEletronico*/ null,
                                /*dataOperacao*/ null,
                                /*observacao*/ null,
                                /*tabelaID*/ pIntegXmlEmitxml.id);
                        return;
                    }

                    // Algumas empresas estão subimportando a mais de 10.000 ID de CTEs caindo no erro "Maximum request length exceeded."
                    List<List<int>> listaListaIdMDFe = new List<List<int>>();
                    List<int> listaIdMDFeReduz = new List<int>();

                    // Subindo os ID para a lista
                    foreach (var idMDFe in ArrayintuHEDJ7Dj.Objeto)
                    {
                        listaIdMDFeReduz.Add(idMDFe);

                        // Example: 23 IDs give batches of 10, 10 and 3, the last one added after
                        // the loop; zero IDs give no batches, so ObterXML is never called, yet the
                        // run still counts as complete.
                        if (listaIdMDFeReduz.Count() == 10) // Quando na lista chegar 10 ID como no exemplo a importação é feita
                        {
                            listaListaIdMDFe.Add(listaIdMDFeReduz);
                            // A new list is needed rather than clearing this one, because the
                            // filled list object was just stored in listaListaIdMDFe and clearing
                            // it would empty that batch too.
                            listaIdMDFeReduz = new List<int>(); // Reiniciando a lista antes de subir os próximos 10
                        }
                    }

                    // Caso no fim a lista não tenha 10 ID, necessário add a que sobrou
                    if (listaIdMDFeReduz.Count() > 0)
                        listaListaIdMDFe.Add(listaIdMDFeReduz);


                    // Rodando a lista de lista de IDs
                    foreach (List<int> arrIdMDFe in listaListaIdMDFe)
                    {
                        // Each batch is one request. An exception thrown here is not caught inside
                        // the loop, so it ends the whole run at the outer catch with
                        // consultaConcluida still false.
                        global::Services.WS.MultiCTe.MDFe.Versao1.RetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh RetornoConsultaXML = wsObj.ObterXML(Filial.cnpj, pIntegXmlEmitxml.senha, arrIdMDFe.ToArray());


                        // A batch whose reply has Status false is logged and skipped with
                        // continue; the remaining batches still run and, unlike a failed
                        // ObterProtocolos call, the run still reaches consultaConcluida = true, so
                        // in specific-date mode the stored day advances past those IDs.
                        if (!RetornoConsultaXML.Status)
                        {
                            mensagemResult = string.Format("Ocorreu um erro ao ObterXML, Status: {0}, Mensagem: {1}.", RetornoConsultaXML.Status, RetornoConsultaXML.Mensagem);

                            plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                                    this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe",
                                    mensagemResult,
                                    /*xmlEntrada*/ null,
                                    /*rota*/ null,
                                    /*grupo*/ pIntegXmlEmitxml.grupo,
                                    /*empresa*/ pIntegXmlEmitxml.empresa,
                                    /*filial*/ pIntegXmlEmitxml.filial,
                                    /*manifesto*/ null,
                                    /*coleta*/ null,
                                    /*fatura*/ null,
                                    /*documento*/ null,
                                    /*documentoEletronico*/ null,
                                    /*dataOperacao*/ null,
                                    /*observacao*/ null,
                                    /*tabelaID*/ pIntegXmlEmitxml.id);
                            continue;
                        }

                        foreach (global::Services.WS.MultiCTe.MDFe.Versao1.RetornoConsultaXML rcXML in RetornoConsultaXML.Objeto)
                        {
                            try
                            {
                                // Autorizacao and Cancelamento documents take the same path: the
                                // XML text is parsed and handed to IncluirXmlDocumentoEletronico
                                // with the integration record's keys, the document's Chave and the
                                // constant 11. Any other TipoXML value is skipped without a log
                                // entry.
                                if (rcXML.TipoXML == global::Services.WS.MultiCTe.MDFe.Versao1.TipoXML.Autorizacao)
                                {
                                    // Parsing and storing are wrapped per document, so a malformed
                                    // XML string or a failed insert is logged under the '.Emissao'
                                    // source and the loop moves on to the next document.
                                    try
                                    {
                                        XmlDocument xmlMDFeProc = new XmlDocument();
                                        xmlMDFeProc.LoadXml(rcXML.XML);

                                        IncluirXmlDocumentoEletronico(pTransacao, plog, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, xmlMDFeProc, rcXML.Chave, 11);

                                    }
                                    catch (Exception errDocEletronico)
                                    {
                                        plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                                                this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe.Emissao",
                                                /*mensagem*/null,
                                                /*xmlEntrada*/ null,
                                                /*rota*/ null,
                                                /*grupo*/ pIntegXmlEmitxml.grupo,
                                                /*empresa*/ pIntegXmlEmitxml.empresa,
                                                /*filial*/ pIntegXmlEmitxml.filial,
                                                /*manifesto*/ null,
                                                /*coleta*/ null,
                                                /*fatura*/ null,
                                                /*documento*/ null,
                                                /*documentoEletronico*/ null,
                                                /*dataOperacao*/ null,
                                                /*observacao*/ null,
                                                /*tabelaID*/ pIntegXmlEmitxml.id,
                                                /*erro*/errDocEletronico,
                                                /*sistemaLog*/EventoWindowsLog,
                                                /*sistemaLogFonte*/EventoWindowsFonte);
                                    }
                                }
                                // This is a separate if, not else if, but the two tests cannot
                                // both match because they compare the same TipoXML value. Failures
                                // here are logged under the '.Cancelamento' source.
                                if (rcXML.TipoXML == global::Services.WS.MultiCTe.MDFe.Versao1.TipoXML.Cancelamento)
                                {
                                    try
                                    {
                                        XmlDocument xmlMDFeProc = new XmlDocument();
                                        xmlMDFeProc.LoadXml(rcXML.XML);

                                        IncluirXmlDocumentoEletronico(pTransacao, plog, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, xmlMDFeProc, rcXML.Chave, 11);

                                    }
                                    catch (Exception errDocEletronico)
                                    {
                                        plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                                                this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe.Cancelamento",
                                                /*mensagem*/null,
                                                /*xmlEntrada*/ null,
                                                /*rota*/ null,
                                                /*grupo*/ pIntegXmlEmitxml.grupo,
                                                /*empresa*/ pIntegXmlEmitxml.empresa,
                                                /*filial*/ pIntegXmlEmitxml.filial,
                                                /*manifesto*/ null,
                                                /*coleta*/ null,
                                                /*fatura*/ null,
                                                /*documento*/ null,
                                                /*documentoEletronico*/ null,
                                                /*dataOperacao*/ null,
                                                /*observacao*/ null,
                                                /*tabelaID*/ pIntegXmlEmitxml.id,
                                                /*erro*/errDocEletronico,
                                                /*sistemaLog*/EventoWindowsLog,
                                                /*sistemaLogFonte*/EventoWindowsFonte);
                                    }
                                }
                            }
                            catch (Exception exErroMDFe)
                            {

                                // Catches whatever escapes the two inner blocks, such as an
                                // exception while reading the rcXML element itself, so one bad
                                // entry does not stop the rest of the batch.
                                plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                                        this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe",
                                        /*mensagem*/null,
                                        /*xmlEntrada*/ null,
                                        /*rota*/ null,
                                        /*grupo*/ pIntegXmlEmitxml.grupo,
                                        /*empresa*/ pIntegXmlEmitxml.empresa,
                                        /*filial*/ pIntegXmlEmitxml.filial,
                                        /*manifesto*/ null,
                                        /*coleta*/ null,
                                        /*fatura*/ null,
                                        /*documento*/ null,
                                        /*documentoEletronico*/ null,
                                        /*dataOperacao*/ null,
                                        /*observacao*/ null,
                                        /*tabelaID*/ pIntegXmlEmitxml.id,
                                        /*erro*/exErroMDFe,
                                        /*sistemaLog*/EventoWindowsLog,
                                        /*sistemaLogFonte*/EventoWindowsFonte);
                            }
                        }
                    }
                }

                // Reached only when every step above finished without an early return or an
                // exception reaching the outer catch; batches skipped through continue and
                // documents that failed individually do not prevent it.
                consultaConcluida = true;
            }
            catch (Exception err)
            {
                // Any other exception, including one from creating the client or from ObterXML,
                // ends the run here with consultaConcluida still false; the method does not
                // rethrow it.
                plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                        this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe",
                        /*mensagem*/null,
                        /*xmlEntrada*/ null,
                        /*rota*/ null,
                        /*grupo*/ pIntegXmlEmitxml.grupo,
                        /*empresa*/ pIntegXmlEmitxml.empresa,
                        /*filial*/ pIntegXmlEmitxml.filial,
                        /*manifesto*/ null,
                        /*coleta*/ null,
                        /*fatura*/ null,
                        /*documento*/ null,
                        /*documentoEletronico*/ null,
                        /*dataOperacao*/ null,
                        /*observacao*/ null,
                        /*tabelaID*/ pIntegXmlEmitxml.id,
                        /*erro*/err,
                        /*sistemaLog*/EventoWindowsLog,
                        /*sistemaLogFonte*/EventoWindowsFonte);
            }
            finally
            {
                // Runs after every exit path but acts only on a completed run in specific-date
                // mode; in today mode the record is never written.
                if (pIntegXmlEmitxml.consultardataespecifica == 1 && consultaConcluida)
                {
                    using (Repositorio.DAL.Repositorios.integracaoxmlemitidoterceiro_xmlRepositorio _integracaoxmlemitidoterceiro_xmlRepositorio = new Repositorio.DAL.Repositorios.integracaoxmlemitidoterceiro_xmlRepositorio(pTransacao.getContext()))
                    {
                        // The record is read again by id through a new repository instead of using
                        // pIntegXmlEmitxml, and the date test below uses that stored value; if the
                        // record is gone or its date is null, nothing is saved.
                        var integxmlemitxml = _integracaoxmlemitidoterceiro_xmlRepositorio.Find(pIntegXmlEmitxml.id);
                        if (integxmlemitxml != null)
                        {
                            if (integxmlemitxml.dtdataespecifica.HasValue)
                            {
                                // Incrementa data apenas se menor que a data atual.
                                if (integxmlemitxml.dtdataespecifica < DateTime.Today)
                                {
                                    // Walk-through with D as today: a record set to D-2 is queried
                                    // for D-2 and moved to D-1, the next pass moves it to D, and
                                    // the pass after that queries D, finds it not earlier than
                                    // today and switches the mode off.
                                    mensagemResult = string.Format("Data específica incrementada: {0}.", integxmlemitxml.dtdataespecifica.Value.AddDays(1).ToString("dd/MM/yyyy"));
                                    plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Debug,
                                        this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe",
                                        mensagemResult,
                                        /*xmlEntrada*/ null,
                                        /*rota*/ null,
                                        /*grupo*/ integxmlemitxml.grupo,
                                        /*empresa*/ integxmlemitxml.empresa,
                                        /*filial*/ integxmlemitxml.filial,
                                        /*manifesto*/ null,
                                        /*coleta*/ null,
                                        /*fatura*/ null,
                                        /*documento*/ null,
                                        /*documentoEletronico*/ null,
                                        /*dataOperacao*/ null,
                                        /*observacao*/ null,
                                        /*tabelaID*/ integxmlemitxml.id);

                                    integxmlemitxml.dtdataespecifica = integxmlemitxml.dtdataespecifica.Value.AddDays(1);

                                }
                                else
                                {
                                    mensagemResult = string.Format("Data específica desmarcada.");
                                    plog.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Debug,
                                        this.ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLMDFe",
                                        mensagemResult,
                                        /*xmlEntrada*/ null,
                                        /*rota*/ null,
                                        /*grupo*/ integxmlemitxml.grupo,
                                        /*empresa*/ integxmlemitxml.empresa,
                                        /*filial*/ integxmlemitxml.filial,
                                        /*manifesto*/ null,
                                        /*coleta*/ null,
                                        /*fatura*/ null,
                                        /*documento*/ null,
                                        /*documentoEletronico*/ null,
                                        /*dataOperacao*/ null,
                                        /*observacao*/ null,
                                        /*tabelaID*/ integxmlemitxml.id);

                                    // Clearing both fields returns the record to today mode,
                                    // because the next call's consultardataespecifica == 1 test
                                    // fails and DateTime.Now is used.
                                    integxmlemitxml.consultardataespecifica = 2; // Desmarca
                                    integxmlemitxml.dtdataespecifica = null;
                                }
                                // The update names only the two changed columns, and SaveAll
                                // persists it; an exception in this finally block has no catch in
                                // this method and propagates to the caller.
                                _integracaoxmlemitidoterceiro_xmlRepositorio.Atualizar(integxmlemitxml, new string[] { nameof(integxmlemitxml.consultardataespecifica), nameof(integxmlemitxml.dtdataespecifica) });
                                _integracaoxmlemitidoterceiro_xmlRepositorio.SaveAll();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Body of a background worker. Each pass runs inside its own Transacao, and errors are
        /// logged without ending the loop. The loop ends only when bNonStop becomes false, the
        /// CYVELOR parameter is off, or an exception escapes the per-pass try.
        /// </summary>
        private void ThreadIntegracaoCYVELOR()
        {
            try
            {
                // bNonStop is tested only at the top of each pass and before sleeping, so clearing
                // it during a pass or a sleep takes effect once that pass or sleep finishes.
                while (bNonStop)
                {
                    try
                    {
                        // A new Transacao is created and disposed every pass, with a LogIncluir
                        // bound to its context, so no context is carried over between passes.
                        using (var transacao = new Transacao())
                        {
                            // Inicializando as variáveis de log.
                            var logDados = new Repositorio.Services.Maintenance.LogIncluir(Repositorio.Services.Maintenance.Enums.enuCodigoServico.IDEEService,
                                    /*parametrosSistemaEventoWindows*/ EventoWindowsLog,
                                    /*parametrosSistemaEventoWindowsFonte*/ EventoWindowsFonte,
                                    transacao.getContext());

                            // Hands logDados.GravaLog to the transaction as its log procedure, so
                            // it writes through the same logger used by this pass.
                            transacao.SetProcedureLog(logDados.GravaLog);

                            try
                            {
                                // Both steps share one try, so if
                                // ProcessarIntegracaoCYVELOR_ImportarPedido throws,
                                // ProcessarIntegracaoCYVELOR_GerarColeta is skipped for this pass
                                // and both run again on the next one.
                                ProcessarIntegracaoCYVELOR_ImportarPedido(transacao, logDados);

                                // Gerar Coleta
                                ProcessarIntegracaoCYVELOR_GerarColeta(transacao, logDados);

                            }
                            catch (Exception err)
                            {
                                // Gravar log.
                                logDados.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error,
                                this.ToString() + ".ThreadIntegracaoCYVELOR",
                                /*mensagem*/null,
                                /*xmlEntrada*/ null,
                                /*rota*/ null,
                                /*grupo*/ null,
                                /*empresa*/ null,
                                /*filial*/ null,
                                /*manifesto*/ null,
                                /*coleta*/ null,
                                /*fatura*/ null,
                                /*documento*/ null,
                                /*documentoEletronico*/ null,
                                /*dataOperacao*/ null,
                                /*observacao*/ null,
                                /*tabelaID*/ null,
                                /*erro*/err,
                                /*sistemaLog*/EventoWindowsLog,
                                /*sistemaLogFonte*/EventoWindowsFonte);
                            }
                        }
                    }
                    catch (Exception exLaco)
                    {
                        // Failures outside the logged block, such as creating the Transacao or the
                        // logger, or the logging call itself failing, go straight to the Windows
                        // event log, and the loop still continues to the parameter check.
                        Repositorio.Util.EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, exLaco);
                    }


                    // The flag is read after the work, so a pass runs whenever bNonStop is set,
                    // even if the integration was disabled beforehand; turning it off ends the
                    // thread after the current pass instead of pausing it.
                    bool habilitarIntegracaoCYVELOR = ParametroSistema.HabilitarIntegracaoCYVELOR;
                    if (!habilitarIntegracaoCYVELOR)
                        break;


                    //estará parado durante X tempo definido nos parametros assim que finalizar a consulta e importação.
                    // Durmir durante o tempo definido nos parametros do sistema.
                    if (this.bNonStop)
                        System.Threading.Thread.Sleep(BuscaTempoPadrao(ParametroSistema.TempoPadraoProcessamentoCYVELOR));
                }

            }
            catch (Exception e)
            {
                // An exception escaping the loop itself, for example from reading the parameters
                // or from BuscaTempoPadrao, ends the thread; it is only written to the Windows
                // event log and is not rethrown.
                Repositorio.Util.EventoWindows.GravarEvento(EventoWindowsLog,
                                EventoWindowsFonte,
                                null,
                                EventLogEntryType.Error,
                                e);
            }
        }
    }
}
