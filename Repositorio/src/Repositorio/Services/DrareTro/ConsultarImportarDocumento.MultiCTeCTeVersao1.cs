/*
 * Imports CTe and cancellation XML for one third-party integration record from a remote web
 * service and stores each document through IncluirXmlDocumentoEletronico. It picks the production
 * or homologation URL, asks ObterProtocolos for the document IDs issued on a single day, then
 * fetches the XML in batches of at most ten IDs through ObterXML. Errors are written through plog.
 * Most setup and query failures end the run early, while a failed batch or document is logged and
 * skipped. When a specific date was requested, the finally block moves the stored date forward one
 * day, or turns the specific-date mode off once the date reaches today.
 */
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Services.WS.MultiCTe.CTe.Versao1;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace Repositorio.Services.DrareTro
{
    public partial class ConsultarImportarDocumento
    {
        #region MULTICTE CTE
        #region MULTICTE CTE | Versao1
        /// <summary>
        /// Works inside the caller's transaction. The filial lookup and the final record update
        /// both use pTransacao.getContext(), and the documents go to IncluirXmlDocumentoEletronico
        /// with the same pTransacao.
        /// </summary>
        private void ProcessarImportacaoMULTICTE_ImportarXMLCTe_Versao1(Entidades.Repositorios.integracaoxmlemitidoterceiro_xml pIntegXmlEmitxml, DAL.Contexto.Transacao pTransacao, LogIncluir plog)
        {
            string vLogMensagem = "";
            string vWebServiceURL = "";
            // Only set to false when ObterProtocolos throws or returns Status false. In every
            // other outcome the finally block still advances or clears the specific date. That
            // includes the early returns for a missing URL or date and exceptions raised while
            // fetching or storing XML.
            bool vAtualizarDataEspecifica = true;

            try
            {
                #region Ler Url Webservice
                {
                    // A value of 1 selects production. Any other value, including 0 or null-like
                    // defaults, falls through to the homologation URL.
                    if (pIntegXmlEmitxml.ambienteemissao == 1)
                    {
                        vWebServiceURL = pIntegXmlEmitxml.urlwebserviceproducao;
                    }
                    else
                    {
                        vWebServiceURL = pIntegXmlEmitxml.urlwebservicehomologacao;
                    }
                    // Null and empty string are both rejected here. The method returns after
                    // logging, but the finally block still runs.
                    if (String.IsNullOrEmpty(vWebServiceURL))
                    {
                        vLogMensagem = String.Format("URL do webservice não definida.");
                        plog.GravarLog(enuTipoLog.Erro, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", vLogMensagem,
                            null, null, null,
                            pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial,
                            null, null, null,
                            null, null, null, pIntegXmlEmitxml.id);
                        return;
                    }
                }
                #endregion

                #region Instanciar classe do Webservice
                using (global::Services.WS.MultiCTe.CTe.Versao1.CTe webService = new global::Services.WS.MultiCTe.CTe.Versao1.CTe())
                {
                    // Removes a trailing "/definitions?singlewsdl", ignoring case, so a WSDL
                    // address stored in configuration becomes the endpoint. For example,
                    // ".../Servico/definitions?SingleWsdl" becomes ".../Servico". A URL without
                    // that suffix passes through unchanged.
                    webService.Url = System.Text.RegularExpressions.Regex.Replace(vWebServiceURL, @"([/]definitions[?]singlewsdl)", "", RegexOptions.IgnoreCase);
                    // The timeout comes from the shared system parameter, so every client of this
                    // kind uses the same limit.
                    webService.Timeout = ParametroSistema.TimeOutClientWebService;
                    #region Definir datas para consulta
                    string DtConsultaInicial = "";
                    string DtConsultaFinal = "";
                    {
                        // The service receives dates as text, formatted as two-digit day,
                        // two-digit month and four-digit year separated by slashes.
                        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("pt-BR");
                        // The initial and final dates are always the same day, so each run queries
                        // exactly one day: either the stored specific date or the current local
                        // date.
                        if (pIntegXmlEmitxml.consultardataespecifica == 1)
                        {
                            // With the specific-date mode on but no date stored, nothing is
                            // queried. The method returns after logging an error.
                            if (pIntegXmlEmitxml.dtdataespecifica == null)
                            {
                                vLogMensagem = String.Format("Data específica para importação não definida.");
                                plog.GravarLog(enuTipoLog.Erro, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", vLogMensagem,
                                    null, null, null,
                                    pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial,
                                    null, null, null,
                                    null, null, null, pIntegXmlEmitxml.id);
                                return;
                            }
                            DtConsultaInicial = pIntegXmlEmitxml.dtdataespecifica.Value.ToString("dd/MM/yyyy", culture);
                            DtConsultaFinal = pIntegXmlEmitxml.dtdataespecifica.Value.ToString("dd/MM/yyyy", culture);
                        }
                        else
                        {
                            DtConsultaInicial = DateTime.Now.ToString("dd/MM/yyyy", culture);
                            DtConsultaFinal = DateTime.Now.ToString("dd/MM/yyyy", culture);
                        }
                    }
                    #endregion
                    #region Ler Cnpj da filial
                    filial vFilial = null;
                    // Looks up the branch by grupo, empresa and filial to get the CNPJ sent to the
                    // service. If Find yields null, reading vFilial.cnpj in the call below throws
                    // inside that try, and the run is handled like a service failure.
                    using (filialRepositorio vrepFilial = new filialRepositorio(pTransacao.getContext()))
                    {
                        vFilial = vrepFilial.Find(pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial);
                    }
                    #endregion
                    /*
                        => Parâmetros para usar no ObterProtocolos:
                            WebService: http://cte.multicte.com.br/cte.asmx
                            cnpj: cnpj do emitente
                            senha: senha que foi gerada pelo site da multicte, não é a senha do Cliente/C.I.
                            inicial: data de emissão inicial do CTe
                            final: data de emissão final do CTe
                            nsu: não informado
                     */
                    RetornoOfArrayOfintuHEDJ7Dj vretornoOfArrayOfintuHEDJ7Dj = null;
                    try
                    {
                        // Passes the branch CNPJ, the integration password and the one-day range.
                        // The last argument is left null.
                        vretornoOfArrayOfintuHEDJ7Dj = webService.ObterProtocolos(vFilial.cnpj, pIntegXmlEmitxml.senha, DtConsultaInicial, DtConsultaFinal, null);
                    }
                    catch (Exception e)
                    {
                        vAtualizarDataEspecifica = false;
                        vLogMensagem = String.Format("Url WebService: {0},", vWebServiceURL);
                        plog.GravarLog(enuTipoLog.Critico, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe.AcessoWebService", vLogMensagem, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, null, pIntegXmlEmitxml.id, e, EventoWindowsLog, EventoWindowsFonte);
                        return;
                    }

                    // The service reports failure through Status rather than an exception. Its
                    // Status and Mensagem are logged, the run stops, and the specific date is left
                    // unchanged.
                    if (!vretornoOfArrayOfintuHEDJ7Dj.Status)
                    {
                        vAtualizarDataEspecifica = false;
                        vLogMensagem = String.Format("Ocorreu um erro ao ObterProtocolos, Status: {0}, Mensagem: {1}.", vretornoOfArrayOfintuHEDJ7Dj.Status, vretornoOfArrayOfintuHEDJ7Dj.Mensagem);
                        plog.GravarLog(enuTipoLog.Critico, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", vLogMensagem,
                            null, null, null,
                            pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial,
                            null, null, null,
                            null, null, null, pIntegXmlEmitxml.id);
                        return;
                    }

                    /* A quantidade de IDs que o ObterXML pode solicitar é de 10. */
                    List<List<int>> vListId = new List<List<int>>();
                    // Collects IDs into batches because ObterXML accepts at most ten per call. For
                    // example, 23 IDs become batches of 10, 10 and 3. An empty result produces no
                    // batches and no ObterXML calls.
                    List<int> vItemLista = new List<int>();

                    foreach (int vId in vretornoOfArrayOfintuHEDJ7Dj.Objeto)
                    {
                        vItemLista.Add(vId);

                        // A batch is closed at exactly ten, and a fresh list is started so the
                        // closed batch is not modified afterwards.
                        if (vItemLista.Count() == 10)
                        {
                            vListId.Add(vItemLista);
                            vItemLista = new List<int>();
                        }
                    }

                    // Adds the final partial batch. It is skipped when the ID count is an exact
                    // multiple of ten or zero.
                    if (vItemLista.Count() > 0)
                    {
                        vListId.Add(vItemLista);
                    }

                    // One ObterXML call per batch, in the order the IDs were returned. An
                    // exception thrown by the call itself is not caught here. It reaches the outer
                    // catch and abandons the remaining batches.
                    foreach (List<int> vItem in vListId)
                    {
                        /*
                         *  Método: ObterXML
                            Parâmetros:
                            WebService: http://cte.multicte.com.br/cte.asmx
                            cnpj: Cnpj do emitente 
                            senha: senha que foi gerada pelo site da multicte, não é a senha do Cliente/Central do Importador
                            id: ID do XML solicitado, no momento, o método aceita, no máximo, 10 ID por vez
                         */
                        RetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh vRetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh = webService.ObterXML(vFilial.cnpj, pIntegXmlEmitxml.senha, vItem.ToArray());

                        // A batch reported as failed is logged with its Status and Mensagem and
                        // skipped. The following batches are still requested.
                        if (!vRetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh.Status)
                        {
                            vLogMensagem = String.Format("Ocorreu um erro ao ObterXML, Status: {0}, Mensagem: {1}.", vRetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh.Status, vRetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh.Mensagem);
                            plog.GravarLog(enuTipoLog.Critico, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", vLogMensagem,
                                null, null, null,
                                pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial,
                                null, null, null,
                                null, null, null, pIntegXmlEmitxml.id);
                            continue;
                        }

                        // Each returned item has its own try, so one malformed or rejected
                        // document does not stop the rest of the batch.
                        foreach (RetornoConsultaXML ctePesquisa in vRetornoOfArrayOfRetornoConsultaXMLlQrtB7Zh.Objeto)
                        {
                            try
                            {
                                // Only CTe and Cancelamento items are stored. Items of any other
                                // TipoXML are passed over without a log entry.
                                if (ctePesquisa.TipoXML == global::Services.WS.MultiCTe.CTe.Versao1.TipoXML.CTe)
                                {
                                    try
                                    {
                                        XmlDocument pDocumento = new XmlDocument();
                                        // Clearing the resolver keeps LoadXml from fetching
                                        // external DTDs or entities referenced by the downloaded
                                        // XML.
                                        pDocumento.XmlResolver = null;
                                        pDocumento.LoadXml(ctePesquisa.XML);
                                        // Stores the parsed document with the service's access key
                                        // Chave under the branch's grupo, empresa and filial. The
                                        // cancellation branch below makes the identical call, so
                                        // both types differ only in the log label used on error.
                                        IncluirXmlDocumentoEletronico(pTransacao, plog, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, pDocumento, ctePesquisa.Chave, 11, null, null, null, null, null);
                                    }
                                    catch (Exception e)
                                    {
                                        // The log carries the exception and the ".Emissao" suffix.
                                        // That suffix is how a CTe failure is told apart from a
                                        // cancellation failure.
                                        plog.GravarLog(enuTipoLog.Critico, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe.Emissao", null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, null, pIntegXmlEmitxml.id, e, EventoWindowsLog, EventoWindowsFonte);
                                    }
                                }

                                // A separate if rather than else. An item has one TipoXML, so at
                                // most one of the two branches runs.
                                if (ctePesquisa.TipoXML == global::Services.WS.MultiCTe.CTe.Versao1.TipoXML.Cancelamento)
                                {
                                    try
                                    {
                                        XmlDocument pDocumento = new XmlDocument();
                                        pDocumento.XmlResolver = null;
                                        pDocumento.LoadXml(ctePesquisa.XML);
                                        IncluirXmlDocumentoEletronico(pTransacao, plog, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, pDocumento, ctePesquisa.Chave, 11, null, null, null, null, null);
                                    }
                                    catch (Exception e)
                                    {
                                        // Same handling as for CTe, logged with the
                                        // ".Cancelamento" suffix.
                                        plog.GravarLog(enuTipoLog.Critico, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe.Cancelamento", null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, null, pIntegXmlEmitxml.id, e, EventoWindowsLog, EventoWindowsFonte);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Catches anything escaping the type checks themselves, such as
                                // reading properties of a null item.
                                plog.GravarLog(enuTipoLog.Critico, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, null, pIntegXmlEmitxml.id, e, EventoWindowsLog, EventoWindowsFonte);
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                // Catches failures outside the protected calls, for example while instantiating
                // the client or fetching a batch. vAtualizarDataEspecifica is untouched here, so
                // the date update below still happens.
                plog.GravarLog(enuTipoLog.Critico, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", null, null, null, pIntegXmlEmitxml.grupo, pIntegXmlEmitxml.empresa, pIntegXmlEmitxml.filial, null, null, null, null, null, null, null, pIntegXmlEmitxml.id, e, EventoWindowsLog, EventoWindowsFonte);
            }
            finally
            {
                /* Atualizar a flag para falso, caso tenha marcado para importar completo. */
                #region Atualizar importacaocompleta Flag
                {
                    // Runs only when the record asked for a specific date and the protocol query
                    // did not fail.
                    if (vAtualizarDataEspecifica && pIntegXmlEmitxml.consultardataespecifica == 1)
                    {
                        using (integracaoxmlemitidoterceiro_xmlRepositorio repIntegracaoXml = new integracaoxmlemitidoterceiro_xmlRepositorio(pTransacao.getContext()))
                        {
                            // Rereads the record by id through the repository instead of changing
                            // the object passed in, then saves just the two date-mode columns.
                            var query = repIntegracaoXml.Find(pIntegXmlEmitxml.id);
                            if (query != null)
                            {
                                if (query.dtdataespecifica != null)
                                {
                                    // Steps one day per run until the stored date reaches today.
                                    // For example, a date three days before today becomes two days
                                    // before. On the run that finds the date equal to today, or
                                    // later, the mode is switched off instead.
                                    if (query.dtdataespecifica < DateTime.Today)
                                    {
                                        vLogMensagem = String.Format("Data específica incrementada: {0}.", query.dtdataespecifica.Value.AddDays(1).ToString("dd/MM/yyyy"));
                                        plog.GravarLog(enuTipoLog.Evento, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", vLogMensagem,
                                            null, null,
                                            query.grupo, query.empresa, query.filial,
                                            null, null, null,
                                            null, null, null, null, query.id);
                                        // The log above already reports the new date, computed the
                                        // same way before the assignment.
                                        query.dtdataespecifica = query.dtdataespecifica.Value.AddDays(1);
                                    }
                                    else
                                    {
                                        vLogMensagem = String.Format("Data específica desmarcada.");
                                        plog.GravarLog(enuTipoLog.Evento, ToString() + ".ProcessarImportacaoMULTICTE_ImportarXMLCTe", vLogMensagem,
                                            null, null,
                                            query.grupo, query.empresa, query.filial,
                                            null, null, null,
                                            null, null, null, null, query.id);
                                        // Sets the mode flag to 2, which makes the next run query
                                        // the current day, and clears the date.
                                        query.consultardataespecifica = 2;
                                        query.dtdataespecifica = null;
                                    }
                                    // Limits the update to these two columns, then SaveAll
                                    // persists it within the repository's context.
                                    repIntegracaoXml.Atualizar(query, "consultardataespecifica", "dtdataespecifica");
                                    repIntegracaoXml.SaveAll();
                                }
                            }
                        }
                    }
                }
                #endregion        
            }
        }
        #endregion
        #endregion
    }
}
