/*
 * Copies local fleet records (branches, tire brands, tire models, tires and vehicles) to a remote
 * tire-management web service, pulls its catalogs and inspection readings into local tables, and
 * makes each vehicle's remote tire positions match the local ones. Every remote call goes through
 * WebServiceAferineuEnviar, which TransmitirAferineu wraps synchronously. Each operation calls
 * GerarToken first, because the HTTP layer reads the bearer token from instance state. Send
 * operations first look for a local link row and return its stored external code. Otherwise they
 * post the record, write request and response to an audit table, and insert a link once the echoed
 * field matches. Dependent records go first: a tire sends its branch and model, and a model sends
 * its brand.
 */
using DrateVio.Tools.Helpers;
using Newtonsoft.Json;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.IxlaNorWS.IntegracaoPneu;
using Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Helpers.IxlaNorWS.IntegracaoPneu;
using Repositorio.Entidades.Helpers.Enums.IntegracaoPneu;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Security.Permissions;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using static System.Net.WebRequestMethods;
using File = System.IO.File;

namespace Repositorio.Services.IxlaNorWS.IntegracaoPneu.Aferineu
{
    /// <summary>
    /// One instance serves one integration configuration. Every lookup and insert filters by
    /// IntegracaoPneuCfg.id, and the token, URL and partner id loaded at construction are reused by
    /// all calls. GerarToken writes instance fields, so all calls made through one object share its
    /// token.
    /// </summary>
    public class Aferineu
    {
        /// <summary>
        /// Configuration row this instance works for. Its id scopes every link table. GerarToken
        /// replaces it with a freshly read copy after storing a new token, so the cached
        /// tokengerado and dtvalidadetokengerado show the latest values.
        /// </summary>
        private Repositorio.Entidades.Repositorios.integracaopneu_configuracao IntegracaoPneuCfg;
        /// <summary>
        /// Base URL loaded by the constructor from the production URL column. It stays null when no
        /// row exists, and then every transmission returns an error before any request is built.
        /// </summary>
        private string UrlWebService;
        /// <summary>
        /// Secret read from the integration row. Its ASCII bytes become the HMAC key that signs the
        /// JWT in GerarToken, which refuses to build a token when this is empty.
        /// </summary>
        private string TokenIntegrador;
        /// <summary>
        /// Value read from the integration row and sent as the Partner header on each request
        /// whenever it is not empty.
        /// </summary>
        private string IdIngrador;
        /// <summary>
        /// Taken from the configuration's usuarioacesso and placed in the token as the customer
        /// claim. GerarToken aborts when it is empty.
        /// </summary>
        private string IdCliente;
        /// <summary>
        /// Bearer token for this instance, empty until GerarToken runs. Once it is set, GerarToken
        /// returns at once without looking at expiry, and WebServiceAferineuEnviar sends it as the
        /// Authorization header.
        /// </summary>
        private string TokenAutenticacaoWS;
        /// <summary>
        /// Event log name and source, passed unchanged with every error written through log.
        /// </summary>
        private string EventoWindowsLog;
        private string EventoWindowsFonte;
        /// <summary>
        /// Logger supplied by the caller. It records failures of single steps that must not stop
        /// the surrounding sequence or loop, and writes debug notes when an inspection record is
        /// skipped.
        /// </summary>
        private LogIncluir log;

        #region WebServices

        /// <summary>
        /// Sends one request and returns a retornoWSAferineu with the outgoing payload, the raw
        /// response body, an error flag and a message. Exceptions become erro = true instead of
        /// being thrown. The URL is the base, one slash, then pMetodo, and for GET also
        /// pParametroGET appended verbatim: base 'svc', method 'car-types' and '?size=300' give
        /// 'svc/car-types?size=300'. pObjEnvio is serialized only for POST.
        /// </summary>
        public async Task<retornoWSAferineu> WebServiceAferineuEnviar(Aferineu.enumTipoWS pTipoWS, string pMetodo, string pParametroGET, object pObjEnvio, string pUrlWebService)
        {
            // Created before the try so the catch can fill and return the same object with
            // whatever jsonEnvio was already recorded.
            retornoWSAferineu retornoWS = new retornoWSAferineu();
            try
            {
                // Checked first, so no client is built when the constructor found no URL row.
                if (string.IsNullOrEmpty(pUrlWebService))
                {
                    retornoWS.erro = true;
                    retornoWS.mensagem = "Processo Abortado! Url do WebService não definida.";
                    return retornoWS;
                }
                var url = "";
                // Adds a slash only when the base lacks one, so 'svc' and 'svc/' both become
                // 'svc/' before the method is appended.
                if (pUrlWebService.EndsWith("/"))
                    url = pUrlWebService;
                else
                    url = pUrlWebService + "/";
                url += pMetodo;
                HttpContent httpContent = null;
                if (pTipoWS == Aferineu.enumTipoWS.POST)
                {
                    // For POST the audit field keeps the serialized JSON body. The content below
                    // is serialized from the same object with the same serializer.
                    retornoWS.jsonEnvio = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(pObjEnvio);
                    httpContent = new StringContent(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(pObjEnvio), Encoding.UTF8, "application/json");
                }
                else if (pTipoWS == Aferineu.enumTipoWS.GET)
                {
                    if (!string.IsNullOrEmpty(pParametroGET))
                        url += pParametroGET;
                    // GET has no body, so the audit field keeps the full URL with its query string
                    // instead.
                    retornoWS.jsonEnvio = url;
                }
                // A new client is made per call. The 300000 ms timeout gives each request five
                // minutes, and the exception raised when it runs out is caught below and turned
                // into an error result.
                var client = new HttpClient();
                client.Timeout = TimeSpan.FromMilliseconds(300000);
                // The header is added only after GerarToken has filled the token; a call made
                // before that goes out without Authorization.
                if (!string.IsNullOrEmpty(TokenAutenticacaoWS))
                {
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", TokenAutenticacaoWS);
                }
                if (!string.IsNullOrEmpty(IdIngrador))
                {
                    client.DefaultRequestHeaders.Add("Partner", IdIngrador);
                }

                // ServicePointManager is static, so this setting applies to the whole process, not
                // just this client. It requires TLS 1.2 for connections opened afterwards.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // Stays null if pTipoWS is neither POST nor GET. Reading its content then throws,
                // and the catch turns that into an error result.
                HttpResponseMessage response = null;
                if (pTipoWS == Aferineu.enumTipoWS.POST)
                {
                    response = await client.PostAsync(url, httpContent);
                }
                else if (pTipoWS == Aferineu.enumTipoWS.GET)
                {
                    response = await client.GetAsync(url);
                }
                // The body is read before the status check so that error responses keep their
                // text, both in jsonRetorno (and so in the audit row) and in the message.
                retornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();
                // For a non-2xx status the message names the method and the request message, and
                // adds the response body only when one came back.
                if (!response.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    if (string.IsNullOrEmpty(retornoWS.jsonRetorno))
                        retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);
                    else
                        retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1};{2}RetornoWS: {3};", pMetodo, response.RequestMessage, Environment.NewLine, retornoWS.jsonRetorno);
                    return retornoWS;
                }
                else
                    retornoWS.erro = false;
            }
            catch (Exception excErro)
            {
                // Each part of the exception is replaced by an empty string when null and the
                // parts are joined into the message, so callers receive a result instead of an
                // exception.
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
                return retornoWS;
            }
            return retornoWS;
        }

        /// <summary>
        /// Synchronous wrapper used by every operation in this class. It starts the async send and
        /// loops on IsCompleted before reading Result, so the calling thread stays busy until the
        /// request finishes or times out. The async method turns its own exceptions into error
        /// results, so Result normally carries an error flag rather than throwing.
        /// </summary>
        public retornoWSAferineu TransmitirAferineu(Aferineu.enumTipoWS pTipoWS, string pMetodo, string pParametroGET, object pObjEnvio, string pUrlWebService)
        {
            Task<retornoWSAferineu> retTask = WebServiceAferineuEnviar(pTipoWS, pMetodo, pParametroGET, pObjEnvio, pUrlWebService);
            while (!retTask.IsCompleted) ;
            return retTask.Result;
        }

        #endregion WebServices

        /// <summary>
        /// Attaches a local tire to a vehicle already linked to the remote side. The vehicle needs
        /// a link row for this configuration, because no vehicle is sent from here. The tire is
        /// resolved or registered through EnviarPneu, then include-tire is posted with position and
        /// reason. The first failing step's message is returned with erro = true.
        /// </summary>
        public retEnviarVeiculo AdicionarPneuVeiculo(Transacao pTransacao, int pPosicao, int pMotivoInclusaoPneu, string pNumeroFogo, string pPlaca)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            try
            {
                veiculo_integracaopneu veiculoIntegPneu = null;
                using (var veiculo_integracaopneuRep = new veiculo_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    // Only a vehicle linked under this configuration qualifies. Its codigoexterno
                    // becomes the first path segment of the include call.
                    veiculoIntegPneu = veiculo_integracaopneuRep.Get(x => x.placa == pPlaca && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (veiculoIntegPneu == null)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Processo Abortado! Não foi possível definir o código externo do veículo.";
                    return retEnviarVeiculo;
                }

                // The token is obtained before EnviarPneu, which asks for it again and finds it
                // already held in memory.
                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = retToken.mensagem;
                    return retEnviarVeiculo;
                }

                // The tire is looked up under the configuration's grupo and empresa, not values
                // passed in, so pNumeroFogo must exist under that group and company.
                var envEnviarPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarPneu(this.IntegracaoPneuCfg.id, this.IntegracaoPneuCfg.grupo, this.IntegracaoPneuCfg.empresa, pNumeroFogo);
                var retEnviarPneu = this.EnviarPneu(pTransacao, envEnviarPneu);
                if (retEnviarPneu.erro)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = retEnviarPneu.mensagem;
                    return retEnviarVeiculo;
                }

                // Path is cars/{vehicle code}/include-tire/{tire code}. Vehicle code ABC1234 and
                // tire code 1-2-77 give cars/ABC1234/include-tire/1-2-77, and the audit complement
                // joins the same two codes with a hyphen.
                var envPostIncludeTire = GerarPostIncludeTire(pPosicao, pMotivoInclusaoPneu);
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("cars/{0}/include-tire/{1}", veiculoIntegPneu.codigoexterno, retEnviarPneu.codigoexterno), null, envPostIncludeTire, this.UrlWebService);
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.AdicionarPneuVeiculo, string.Format("{0}-{1}", veiculoIntegPneu.codigoexterno, retEnviarPneu.codigoexterno), retornoWS);
                retEnviarVeiculo = ProcessarRetornoAdicionarPneuVeiculo(veiculoIntegPneu.codigoexterno, retornoWS);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Body of the include call. Position and reason are sent exactly as received, without
        /// range checks.
        /// </summary>
        public envPostIncludeTire GerarPostIncludeTire(int pPosicao, int pMotivoInclusaoPneu)
        {
            return new envPostIncludeTire
            {
                position = pPosicao,
                reason = pMotivoInclusaoPneu
            };
        }
        /// <summary>
        /// Success needs a 2xx response whose new_car.eid equals the vehicle's external code. A
        /// response without new_car, or naming another vehicle, is reported as a linking error even
        /// though the HTTP call itself succeeded.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoAdicionarPneuVeiculo(string pCodigoExternoVeiculo, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retPostIncludeTire>(pRetornoWS.jsonRetorno);
                if (dados.new_car != null && dados.new_car.eid == pCodigoExternoVeiculo)
                {
                    retEnviarVeiculo.erro = false;
                    retEnviarVeiculo.mensagem = "Sucesso!";
                }
                else
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Ocorreu um erro ao vincular o pneu no veículo!";
                }
            }

            return retEnviarVeiculo;
        }

        /// <summary>
        /// Refreshes six remote catalogs into local tables in a fixed order: vehicle types, discard
        /// reasons, transfer reasons, branches, tire brands and tire models. Each block has its own
        /// try, so an exception in one is logged and the next still runs. Each block overwrites
        /// retEnviarVeiculo, so the returned erro and mensagem reflect only the last block that
        /// produced a result, and earlier HTTP errors are not reported.
        /// </summary>
        public retEnviarVeiculo BuscarDadosAuxiliares(Transacao pTransacao)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            try
            {
                // Without a token none of the catalogs is requested; the token error is returned
                // directly.
                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = retToken.mensagem;
                    return retEnviarVeiculo;
                }

                #region --> Tipo veículo

                try
                {
                    // Vehicle types are fetched as one page of up to 300 entries, with no page
                    // loop for this catalog.
                    var retornoCarType = TransmitirAferineu(Aferineu.enumTipoWS.GET, "car-types", "?size=300", null, this.UrlWebService);
                    retEnviarVeiculo = ProcessarRetornoTipoVeiculo(pTransacao, retornoCarType);
                }
                catch (Exception excErro)
                {
                    // Logged with the method name, and the remaining catalogs still run.
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".BuscarDadosAuxiliares", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                }

                #endregion

                #region --> Motivo Descartar Pneu

                try
                {
                    // Page loop. Page 1 is requested with only size; later pages add &page=N. The
                    // loop continues while the processor reported a page count and the counter is
                    // below it, so with pages = 3 the requests are page 1, page=2 and page=3. An
                    // HTTP error leaves TotalPaginas null, which ends the loop after that request.
                    var nroIte = 0;
                    do
                    {
                        nroIte++;
                        string parametros = "?size=300";
                        if (nroIte != 1)
                            parametros += "&page=" + nroIte.ToString();
                        var retornoShecthTireLimitations = this.TransmitirAferineu(Aferineu.enumTipoWS.GET, "tire-discard-reasons", parametros, null, this.UrlWebService);
                        retEnviarVeiculo = ProcessarRetornoBuscarMotivoDescartarPneu(pTransacao, retornoShecthTireLimitations);
                    }
                    while (retEnviarVeiculo.TotalPaginas != null ? nroIte < retEnviarVeiculo.TotalPaginas : false) ;
                }
                catch (Exception excErro)
                {
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".BuscarDadosAuxiliares", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                }

                #endregion

                #region --> Motivo Troca Pneu

                try
                {
                    // Same paging as the discard reasons, against the transfer-reasons endpoint.
                    // Each page's rows are stored before the next page is requested.
                    var nroIte = 0;
                    do
                    {
                        nroIte++;
                        string parametros = "?size=300";
                        if (nroIte != 1)
                            parametros += "&page=" + nroIte.ToString();
                        var retornoShecthTireLimitations = this.TransmitirAferineu(Aferineu.enumTipoWS.GET, "tire-transfers-reasons", parametros, null, this.UrlWebService);
                        retEnviarVeiculo = ProcessarRetornoBuscarMotivoTrocaPneu(pTransacao, retornoShecthTireLimitations);
                    }
                    while (retEnviarVeiculo.TotalPaginas != null ? nroIte < retEnviarVeiculo.TotalPaginas : false) ;
                }
                catch (Exception excErro)
                {
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".BuscarDadosAuxiliares", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                }

                #endregion

                #region --> Filial
                try
                {
                    // Branches, brands and models are each read in a single request with a larger
                    // page size (2000, 2000 and 3000). Entries beyond that size are not fetched,
                    // since these three have no page loop.
                    var retornoOrganizations = this.TransmitirAferineu(Aferineu.enumTipoWS.GET, "organizations", "?size=2000", null, UrlWebService);
                    retEnviarVeiculo = ProcessarRetornoBuscarFilial(pTransacao, retornoOrganizations);
                }
                catch (Exception excErro)
                {
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".BuscarDadosAuxiliares", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                }
                #endregion

                #region --> Marca pneu
                try
                {
                    var retornoTireBrands = this.TransmitirAferineu(Aferineu.enumTipoWS.GET, "tire-brands", "?size=2000", null, UrlWebService);
                    retEnviarVeiculo = ProcessarRetornoBuscarMarcaPneu(pTransacao, retornoTireBrands);
                }
                catch (Exception excErro)
                {
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".BuscarDadosAuxiliares", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                }
                #endregion

                #region --> Modelo pneu
                try
                {
                    // Models run last, so when this block produces a result, that result is what
                    // BuscarDadosAuxiliares returns.
                    var retornoTireModels = this.TransmitirAferineu(Aferineu.enumTipoWS.GET, "tire-models", "?size=3000", null, UrlWebService);
                    retEnviarVeiculo = ProcessarRetornoBuscarModeloPneu(pTransacao, retornoTireModels);
                }
                catch (Exception excErro)
                {
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".BuscarDadosAuxiliares", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                }
                #endregion
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Stores remote branches not yet known for this configuration. A 2xx response marks
        /// success before parsing. Entries with an empty eid are skipped, and an eid already stored
        /// for this configuration is left untouched, so names changed remotely are not updated
        /// here. Each new row takes its id from the named sequence and is saved immediately.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoBuscarFilial(Transacao pTransacao, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retGetOrganizations>(pRetornoWS.jsonRetorno);
                // A response with no organizations list still counts as success and stores
                // nothing.
                if (dados.organizations != null)
                {
                    using (var integracaopneu_filialRepositorio = new integracaopneu_filialRepositorio(pTransacao.getContext()))
                    {
                        foreach (var dado in dados.organizations)
                        {
                            if (!string.IsNullOrEmpty(dado.eid))
                            {
                                // Duplicate check on configuration plus external code; only
                                // missing entries get a new row.
                                if (integracaopneu_filialRepositorio.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.codigoexterno == dado.eid).FirstOrDefault() == null)
                                {
                                    var integracaopneu_filial = new integracaopneu_filial()
                                    {
                                        id = integracaopneu_filialRepositorio.Sequence("integracaopneu_filial", "public"),
                                        idintegpneucfg = this.IntegracaoPneuCfg.id,
                                        codigoexterno = dado.eid,
                                        descricao = dado.name,
                                        dtinc = DateTime.Now
                                    };
                                    // Saved row by row inside the loop, so each insert is flushed
                                    // before the next entry is checked.
                                    integracaopneu_filial = integracaopneu_filialRepositorio.Adicionar(integracaopneu_filial);
                                    integracaopneu_filialRepositorio.SaveAll();
                                }
                            }
                        }
                    }
                }
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Same catalog pattern as branches. Brands with an empty eid are skipped, known eids are
        /// left as they are, and each new brand stores the remote name as descricao.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoBuscarMarcaPneu(Transacao pTransacao, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retGetTireBrands>(pRetornoWS.jsonRetorno);
                if (dados.tireBrands != null)
                {
                    using (var integracaopneu_marcapneuRepositorio = new integracaopneu_marcapneuRepositorio(pTransacao.getContext()))
                    {
                        foreach (var dado in dados.tireBrands)
                        {
                            if (!string.IsNullOrEmpty(dado.eid))
                            {
                                if (integracaopneu_marcapneuRepositorio.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.codigoexterno == dado.eid).FirstOrDefault() == null)
                                {
                                    var integracaopneu_marcapneu = new integracaopneu_marcapneu()
                                    {
                                        id = integracaopneu_marcapneuRepositorio.Sequence("integracaopneu_marcapneu", "public"),
                                        idintegpneucfg = this.IntegracaoPneuCfg.id,
                                        codigoexterno = dado.eid,
                                        descricao = dado.name,
                                        dtinc = DateTime.Now
                                    };
                                    integracaopneu_marcapneu = integracaopneu_marcapneuRepositorio.Adicionar(integracaopneu_marcapneu);
                                    integracaopneu_marcapneuRepositorio.SaveAll();
                                }
                            }
                        }
                    }
                }
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Same catalog pattern for models. When the entry carries a tire_brand, the owning brand's
        /// eid is also stored; a model without one leaves that column unset.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoBuscarModeloPneu(Transacao pTransacao, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retGetTireModels>(pRetornoWS.jsonRetorno);
                if (dados.tireModels != null)
                {
                    using (var integracaopneu_modelopneuRepositorio = new integracaopneu_modelopneuRepositorio(pTransacao.getContext()))
                    {
                        foreach (var dado in dados.tireModels)
                        {
                            if (!string.IsNullOrEmpty(dado.eid))
                            {
                                if (integracaopneu_modelopneuRepositorio.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.codigoexterno == dado.eid).FirstOrDefault() == null)
                                {
                                    var integracaopneu_modelopneu = new integracaopneu_modelopneu()
                                    {
                                        id = integracaopneu_modelopneuRepositorio.Sequence("integracaopneu_modelopneu", "public"),
                                        idintegpneucfg = this.IntegracaoPneuCfg.id,
                                        codigoexterno = dado.eid,
                                        descricao = dado.name
                                    };
                                    if (dado.tire_brand != null)
                                        integracaopneu_modelopneu.codigoexternomarcapneu = dado.tire_brand.eid;
                                    integracaopneu_modelopneu.dtinc = DateTime.Now;
                                    integracaopneu_modelopneu = integracaopneu_modelopneuRepositorio.Adicionar(integracaopneu_modelopneu);
                                    integracaopneu_modelopneuRepositorio.SaveAll();
                                }
                            }
                        }
                    }
                }
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Stores one page of discard reasons and reports the response's page count through
        /// TotalPaginas, which drives the loop in BuscarDadosAuxiliares. The count is set only on a
        /// successful response, so an error result stops the paging.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoBuscarMotivoDescartarPneu(Transacao pTransacao, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retGetTireDiscardReasons>(pRetornoWS.jsonRetorno);
                if (dados.tireDiscardReasons != null)
                {
                    using (var integracaopneu_motivodescartarpneuRepositorio = new integracaopneu_motivodescartarpneuRepositorio(pTransacao.getContext()))
                    {
                        foreach (var dado in dados.tireDiscardReasons)
                        {
                            if (!string.IsNullOrEmpty(dado.eid))
                            {
                                if (integracaopneu_motivodescartarpneuRepositorio.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.codigoexterno == dado.eid).FirstOrDefault() == null)
                                {
                                    var integracaopneu_motivodescartarpneu = new integracaopneu_motivodescartarpneu()
                                    {
                                        id = integracaopneu_motivodescartarpneuRepositorio.Sequence("integracaopneu_motivodescartarpneu", "public"),
                                        idintegpneucfg = this.IntegracaoPneuCfg.id,
                                        codigoexterno = dado.eid,
                                        descricao = dado.description,
                                        dtinc = DateTime.Now
                                    };
                                    integracaopneu_motivodescartarpneuRepositorio.Adicionar(integracaopneu_motivodescartarpneu);
                                    integracaopneu_motivodescartarpneuRepositorio.SaveAll();
                                }
                            }
                        }
                    }
                }
                // Set even when the page contained no reasons, so paging continues through empty
                // pages up to the reported count.
                if (dados != null)
                    retEnviarVeiculo.TotalPaginas = dados.pages;
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Mirror of the discard-reason processor for transfer reasons: same skip and duplicate
        /// rules, and the same page count handed back through TotalPaginas.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoBuscarMotivoTrocaPneu(Transacao pTransacao, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retGetTireTransferReasons>(pRetornoWS.jsonRetorno);
                if (dados.tireTransferReasons != null)
                {
                    using (var integracaopneu_motivotrocapneuRepositorio = new integracaopneu_motivotrocapneuRepositorio(pTransacao.getContext()))
                    {
                        foreach (var dado in dados.tireTransferReasons)
                        {
                            if (!string.IsNullOrEmpty(dado.eid))
                            {
                                if (integracaopneu_motivotrocapneuRepositorio.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.codigoexterno == dado.eid).FirstOrDefault() == null)
                                {
                                    var integracaopneu_motivotrocapneu = new integracaopneu_motivotrocapneu()
                                    {
                                        id = integracaopneu_motivotrocapneuRepositorio.Sequence("integracaopneu_motivotrocapneu", "public"),
                                        idintegpneucfg = this.IntegracaoPneuCfg.id,
                                        codigoexterno = dado.eid,
                                        descricao = dado.description,
                                        dtinc = DateTime.Now
                                    };
                                    integracaopneu_motivotrocapneuRepositorio.Adicionar(integracaopneu_motivotrocapneu);
                                    integracaopneu_motivotrocapneuRepositorio.SaveAll();
                                }
                            }
                        }
                    }
                }
                if (dados != null)
                    retEnviarVeiculo.TotalPaginas = dados.pages;
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Stores remote vehicle types. For each newly inserted type, the nested car_type_tires
        /// list is serialized back to JSON and passed, with the new row's id, to a database
        /// function. Types already stored are skipped completely, so their tire layouts are not
        /// processed again.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoTipoVeiculo(Transacao pTransacao, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<envGetCarsType>(pRetornoWS.jsonRetorno);
                if (dados.carTypes != null)
                {
                    using (var integracaopneu_tipoveiculoRepositorio = new integracaopneu_tipoveiculoRepositorio(pTransacao.getContext()))
                    {
                        foreach (var dado in dados.carTypes)
                        {
                            if (!string.IsNullOrEmpty(dado.eid))
                            {
                                // A type known under this configuration skips both the insert and
                                // the layout processing below.
                                if (integracaopneu_tipoveiculoRepositorio.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.codigoexterno == dado.eid).FirstOrDefault() == null)
                                {
                                    var integracaopneu_tipoveiculo = new integracaopneu_tipoveiculo()
                                    {
                                        id = integracaopneu_tipoveiculoRepositorio.Sequence("integracaopneu_tipoveiculo", "public"),
                                        idintegpneucfg = this.IntegracaoPneuCfg.id,
                                        codigoexterno = dado.eid,
                                        descricao = dado.description,
                                        tracao = dado.traccion,
                                        totalpneu = dado.total_tires,
                                        dtinc = DateTime.Now
                                    };
                                    // Saved before the layout step, so the database function
                                    // receives the id of a row already written.
                                    integracaopneu_tipoveiculo = integracaopneu_tipoveiculoRepositorio.Adicionar(integracaopneu_tipoveiculo);
                                    integracaopneu_tipoveiculoRepositorio.SaveAll();
                                    if (dado.car_type_tires != null)
                                    {
                                        // The serializer that parsed the response turns just the
                                        // layout part back into JSON for the function.
                                        string json = serializer.Serialize(dado.car_type_tires);
                                        using (var fnc_integracaopneu_tipoveiculopneu_processar_jsonFuncao = new fnc_integracaopneu_tipoveiculopneu_processar_jsonFuncao(pTransacao.getContext()))
                                        {
                                            fnc_integracaopneu_tipoveiculopneu_processar_jsonFuncao.Executar(integracaopneu_tipoveiculo.id, json);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Returns the remote code for a local branch, registering the branch remotely when needed.
        /// Steps: look up the local branch by group, company and code. An existing link returns at
        /// once, with no token and no remote call. With automatic branch integration off, a missing
        /// link is an error. Otherwise the branch is posted under 'grupo-empresa-codigo' and linked
        /// on success.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarFilial EnviarFilial(Transacao pTransacao, Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarFilial pEnviarFilial)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarFilial retEnviarFilial = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarFilial();
            try
            {
                Repositorio.Entidades.Repositorios.filial filial = null;
                using (var filialRepositorio = new filialRepositorio(pTransacao.getContext()))
                {
                    filial = filialRepositorio.Get(x => x.grupo == pEnviarFilial.grupo && x.empresa == pEnviarFilial.empresa && x.codigo == pEnviarFilial.filial).FirstOrDefault();
                }
                if (filial == null)
                {
                    retEnviarFilial.erro = true;
                    retEnviarFilial.mensagem = "Processo Abortado! Filial não encontrada.";
                    return retEnviarFilial;
                }

                filial_integracaopneu filialIntegPneu = null;
                using (var filial_integracaopneuRepositorio = new filial_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    // The link is matched on all three branch keys plus this configuration, so one
                    // branch can carry a different code per configuration.
                    filialIntegPneu = filial_integracaopneuRepositorio.Get(x => x.grupo == filial.grupo && x.empresa == filial.empresa && x.filial == filial.codigo && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (filialIntegPneu != null)
                {
                    retEnviarFilial.erro = false;
                    retEnviarFilial.mensagem = "Sucesso!";
                    retEnviarFilial.codigoexterno = filialIntegPneu.codigoexterno;
                    return retEnviarFilial;
                }

                // Only the Nao value blocks automatic registration; any other value of the flag
                // lets the send go ahead.
                if (this.IntegracaoPneuCfg.integrarautomaticamentefilial == ((int)Definicoes.isNaoSimParam.Nao))
                {
                    retEnviarFilial.erro = true;
                    retEnviarFilial.mensagem = "Processo Abortado! Não foi possível definir o código externo da filial.";
                    return retEnviarFilial;
                }

                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarFilial.erro = true;
                    retEnviarFilial.mensagem = retToken.mensagem;
                    return retEnviarFilial;
                }

                // External code built from the three keys joined by hyphens. grupo 1, empresa 2
                // and codigo 5 give '1-2-5', which is posted to organizations/1-2-5 and used as
                // the audit complement.
                var cFilialCodigoExterno = string.Format("{0}-{1}-{2}", filial.grupo, filial.empresa, filial.codigo);

                var envPostOrganizations = GerarPostOrganizations(filial);
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("organizations/{0}", cFilialCodigoExterno), null, envPostOrganizations, this.UrlWebService);
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.EnviarFilial, cFilialCodigoExterno, retornoWS);
                // filialIntegPneu is always null here, because an existing link returned earlier,
                // so a success at this point always inserts the link.
                retEnviarFilial = ProcessarRetornoEnviarFilial(pTransacao, filial, cFilialCodigoExterno, filialIntegPneu, retornoWS);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarFilial.erro = true;
                retEnviarFilial.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarFilial;
        }

        /// <summary>
        /// Only the branch's apelido is sent, as name; logo is sent as null.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostOrganizations GerarPostOrganizations(Repositorio.Entidades.Repositorios.filial pFilial)
        {
            return new envPostOrganizations
            {
                name = pFilial.apelido,
                logo = null
            };
        }

        /// <summary>
        /// Success needs a 2xx response echoing a non-empty name equal to the branch's apelido, so
        /// a branch with an empty apelido can never be confirmed. On success the given external
        /// code is returned and, if no link existed, a filial_integracaopneu row maps the branch to
        /// that code.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarFilial ProcessarRetornoEnviarFilial(Transacao pTransacao, Repositorio.Entidades.Repositorios.filial pFilial, string pEID, Repositorio.Entidades.Repositorios.filial_integracaopneu pFilialIntegPneu, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarFilial retEnviarFilial = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarFilial();
            if (pRetornoWS.erro)
            {
                retEnviarFilial.erro = true;
                retEnviarFilial.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<envPostOrganizations>(pRetornoWS.jsonRetorno);
                if (!string.IsNullOrEmpty(dados.name) && dados.name == pFilial.apelido)
                {
                    retEnviarFilial.erro = false;
                    retEnviarFilial.mensagem = "Sucesso!";
                    retEnviarFilial.codigoexterno = pEID;

                    if (pFilialIntegPneu == null)
                    {
                        using (var filial_integracaopneuRepositorio = new filial_integracaopneuRepositorio(pTransacao.getContext()))
                        {
                            var filial_integracaopneu = new filial_integracaopneu()
                            {
                                id = filial_integracaopneuRepositorio.Sequence("integracaopneu_filial", "public"),
                                idintegpneucfg = this.IntegracaoPneuCfg.id,
                                grupo = pFilial.grupo,
                                empresa = pFilial.empresa,
                                filial = pFilial.codigo,
                                codigoexterno = pEID,
                                dtinc = DateTime.Now
                            };
                            filial_integracaopneuRepositorio.Adicionar(filial_integracaopneu);
                            filial_integracaopneuRepositorio.SaveAll();
                        }
                    }
                }
                else
                {
                    retEnviarFilial.erro = true;
                    retEnviarFilial.mensagem = "Ocorreu um erro ao efetuar o cadastro da filial na Aferineu.";
                }
            }
            return retEnviarFilial;
        }

        /// <summary>
        /// Brand counterpart of EnviarFilial. It looks up the brand by code, reuses an existing
        /// link, stops when automatic brand and model integration is off, and otherwise posts the
        /// brand. The brand's descricao serves as the external code, so it appears both in the URL
        /// path and as the sent name.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarMarcaPneu EnviarMarcaPneu(Transacao pTransacao, Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarMarcaPneu pEnviarMarcaPneu)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarMarcaPneu retEnviarMarcaPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarMarcaPneu();
            try
            {
                marcapneu marcaPneu = null;
                using (var marcapneuRep = new marcapneuRepositorio(pTransacao.getContext()))
                {
                    marcaPneu = marcapneuRep.Get(x => x.codigo == pEnviarMarcaPneu.codigo).FirstOrDefault();
                }
                if (marcaPneu == null)
                {
                    retEnviarMarcaPneu.erro = true;
                    retEnviarMarcaPneu.mensagem = "Processo Abortado! Marca pneu não encontrada.";
                    return retEnviarMarcaPneu;
                }
                marcapneu_integracaopneu marcaPneuIntegPneu = null;
                using (var marcapneu_integracaopneuRep = new marcapneu_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    // The link is keyed by brand code and configuration.
                    marcaPneuIntegPneu = marcapneu_integracaopneuRep.Get(x => x.codigomarcapneu == marcaPneu.codigo && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (marcaPneuIntegPneu != null)
                {
                    retEnviarMarcaPneu.erro = false;
                    retEnviarMarcaPneu.mensagem = "Sucesso!";
                    retEnviarMarcaPneu.codigoexterno = marcaPneuIntegPneu.codigoexterno;
                    return retEnviarMarcaPneu;
                }
                // Brands and models share this flag, so turning it off stops automatic
                // registration of both.
                if (this.IntegracaoPneuCfg.integrarautomaticamentemarcamodelopneu == ((int)Definicoes.isNaoSimParam.Nao))
                {
                    retEnviarMarcaPneu.erro = true;
                    retEnviarMarcaPneu.mensagem = "Processo Abortado! Não foi possível definir o código externo da marca.";
                    return retEnviarMarcaPneu;
                }

                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarMarcaPneu.erro = true;
                    retEnviarMarcaPneu.mensagem = retToken.mensagem;
                    return retEnviarMarcaPneu;
                }

                // Description doubles as external code: brand 'X' is posted to tire-brands/X and
                // linked with eid 'X'.
                var cMarcaPneuCodigoExterno = marcaPneu.descricao;

                var envPostTire_Brands = GerarPostTireBrands(marcaPneu);
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("tire-brands/{0}", cMarcaPneuCodigoExterno), null, envPostTire_Brands, this.UrlWebService);
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.EnviarMarcaPneu, cMarcaPneuCodigoExterno, retornoWS);
                retEnviarMarcaPneu = ProcessarRetornoEnviarMarcaPneu(pTransacao, marcaPneu, cMarcaPneuCodigoExterno, marcaPneuIntegPneu, retornoWS);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarMarcaPneu.erro = true;
                retEnviarMarcaPneu.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarMarcaPneu;
        }

        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTire_Brands GerarPostTireBrands(Repositorio.Entidades.Repositorios.marcapneu pMarcaPneu)
        {
            return new envPostTire_Brands
            {
                name = pMarcaPneu.descricao
            };
        }

        /// <summary>
        /// Success when the echoed name is non-empty and equals the brand's descricao. A new
        /// marcapneu_integracaopneu row then maps the brand code to the external code, unless a
        /// link was passed in.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarMarcaPneu ProcessarRetornoEnviarMarcaPneu(Transacao pTransacao, Repositorio.Entidades.Repositorios.marcapneu pMarcaPneu, string pEID, Repositorio.Entidades.Repositorios.marcapneu_integracaopneu pMarcaPneuIntegPneu, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarMarcaPneu retEnviarMarcaPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarMarcaPneu();
            if (pRetornoWS.erro)
            {
                retEnviarMarcaPneu.erro = true;
                retEnviarMarcaPneu.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<envPostTire_Brands>(pRetornoWS.jsonRetorno);
                if (!string.IsNullOrEmpty(dados.name) && dados.name == pMarcaPneu.descricao)
                {
                    retEnviarMarcaPneu.erro = false;
                    retEnviarMarcaPneu.mensagem = "Sucesso!";
                    retEnviarMarcaPneu.codigoexterno = pEID;

                    if (pMarcaPneuIntegPneu == null)
                    {
                        using (var marcapneu_integracaopneuRep = new marcapneu_integracaopneuRepositorio(pTransacao.getContext()))
                        {
                            var marcaPneuIntegPneu = new marcapneu_integracaopneu()
                            {
                                id = marcapneu_integracaopneuRep.Sequence("integracaopneu_marcapneu", "public"),
                                idintegpneucfg = this.IntegracaoPneuCfg.id,
                                codigomarcapneu = pMarcaPneu.codigo,
                                codigoexterno = pEID,
                                dtinc = DateTime.Now
                            };
                            marcapneu_integracaopneuRep.Adicionar(marcaPneuIntegPneu);
                            marcapneu_integracaopneuRep.SaveAll();
                        }
                    }
                }
                else
                {
                    retEnviarMarcaPneu.erro = true;
                    retEnviarMarcaPneu.mensagem = "Ocorreu um erro ao efetuar o cadastro da marca do pneu na Aferineu.";
                }
            }

            return retEnviarMarcaPneu;
        }

        /// <summary>
        /// Model counterpart. It runs the same link and flag checks as brands, using the shared
        /// integrarautomaticamentemarcamodelopneu flag. When the model names a brand, that brand is
        /// resolved or sent first and its external code goes into the model body; a brand failure
        /// aborts the model. The model's codigo is both the external code and the name sent.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarModeloPneu EnviarModeloPneu(Transacao pTransacao, Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarModeloPneu pEnviarModeloPneu)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarModeloPneu retEnviarModeloPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarModeloPneu();
            try
            {
                modelopneu modeloPneu = null;
                using (var modelopneuRep = new modelopneuRepositorio(pTransacao.getContext()))
                {
                    modeloPneu = modelopneuRep.Get(x => x.codigo == pEnviarModeloPneu.codigo).FirstOrDefault();
                }
                if (modeloPneu == null)
                {
                    retEnviarModeloPneu.erro = true;
                    retEnviarModeloPneu.mensagem = "Processo Abortado! Modelo pneu não encontrado.";
                    return retEnviarModeloPneu;
                }
                modelopneu_integracaopneu modeloPneuIntegPneu = null;
                using (var modelopneu_integracaopneuRep = new modelopneu_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    modeloPneuIntegPneu = modelopneu_integracaopneuRep.Get(x => x.codigomodelopneu == modeloPneu.codigo && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (modeloPneuIntegPneu != null)
                {
                    retEnviarModeloPneu.erro = false;
                    retEnviarModeloPneu.mensagem = "Sucesso!";
                    retEnviarModeloPneu.codigoexterno = modeloPneuIntegPneu.codigoexterno;
                    return retEnviarModeloPneu;
                }
                if (this.IntegracaoPneuCfg.integrarautomaticamentemarcamodelopneu == ((int)Definicoes.isNaoSimParam.Nao))
                {
                    retEnviarModeloPneu.erro = true;
                    retEnviarModeloPneu.mensagem = "Processo Abortado! Não foi possível definir o código externo do modelo.";
                    return retEnviarModeloPneu;
                }

                // Stays null when the model has no brand, which leaves the body's tire_brand null.
                string cMarcaPneuCodigoExterno = null;
                if (!string.IsNullOrEmpty(modeloPneu.marcapneu))
                {
                    var envEnviarMarcaPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarMarcaPneu(this.IntegracaoPneuCfg.id, modeloPneu.marcapneu);
                    // May itself post the brand and write its own audit row before the model is
                    // posted.
                    var retEnviarMarcaPneu = this.EnviarMarcaPneu(pTransacao, envEnviarMarcaPneu);
                    if (retEnviarMarcaPneu.erro)
                    {
                        retEnviarModeloPneu.erro = true;
                        retEnviarModeloPneu.mensagem = retEnviarMarcaPneu.mensagem;
                        return retEnviarModeloPneu;
                    }
                    cMarcaPneuCodigoExterno = retEnviarMarcaPneu.codigoexterno;
                }
                // Requested after the brand step, which may already have filled the token.
                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarModeloPneu.erro = true;
                    retEnviarModeloPneu.mensagem = retToken.mensagem;
                    return retEnviarModeloPneu;
                }

                var cModeloPneuCodigoExterno = modeloPneu.codigo;

                var envPostTire_Models = GerarPostTireModels(modeloPneu, cMarcaPneuCodigoExterno);
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("tire-models/{0}", cModeloPneuCodigoExterno), null, envPostTire_Models, this.UrlWebService);
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.EnviarModeloPneu, cModeloPneuCodigoExterno, retornoWS);
                retEnviarModeloPneu = ProcessarRetornoEnviarModeloPneu(pTransacao, modeloPneu, cModeloPneuCodigoExterno, modeloPneuIntegPneu, retornoWS);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarModeloPneu.erro = true;
                retEnviarModeloPneu.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarModeloPneu;
        }

        /// <summary>
        /// name carries the model codigo rather than a description, and
        /// ProcessarRetornoEnviarModeloPneu compares the echo against that same codigo.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTire_Models GerarPostTireModels(Repositorio.Entidades.Repositorios.modelopneu pModeloPneu, string pMarcaPneuCodigoExterno)
        {
            return new envPostTire_Models
            {
                name = pModeloPneu.codigo,
                tire_brand = GerarPostTireModelsTire_Brand(pMarcaPneuCodigoExterno)
            };
        }
        /// <summary>
        /// Returns null for an empty brand code, so no brand object is sent; otherwise returns an
        /// object holding only the eid.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTire_ModelsTire_Brand GerarPostTireModelsTire_Brand(string pMarcaPneuCodigoExterno)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTire_ModelsTire_Brand envPostTire_ModelsTire_Brand = null;
            if (!string.IsNullOrEmpty(pMarcaPneuCodigoExterno))
            {
                if (envPostTire_ModelsTire_Brand == null)
                {
                    envPostTire_ModelsTire_Brand = new envPostTire_ModelsTire_Brand();
                }
                envPostTire_ModelsTire_Brand.eid = pMarcaPneuCodigoExterno;
            }
            return envPostTire_ModelsTire_Brand;
        }

        /// <summary>
        /// Success needs the echoed name to equal the model codigo. Then, if no link existed, a row
        /// mapping the model code to the external code is inserted.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarModeloPneu ProcessarRetornoEnviarModeloPneu(Transacao pTransacao, Repositorio.Entidades.Repositorios.modelopneu pModeloPneu, string pEID, Repositorio.Entidades.Repositorios.modelopneu_integracaopneu pModeloPneuIntegPneu, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarModeloPneu retEnviarModeloPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarModeloPneu();
            if (pRetornoWS.erro)
            {
                retEnviarModeloPneu.erro = true;
                retEnviarModeloPneu.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<envPostTire_Models>(pRetornoWS.jsonRetorno);
                if (!string.IsNullOrEmpty(dados.name) && dados.name == pModeloPneu.codigo)
                {
                    retEnviarModeloPneu.erro = false;
                    retEnviarModeloPneu.mensagem = "Sucesso!";
                    retEnviarModeloPneu.codigoexterno = pEID;

                    if (pModeloPneuIntegPneu == null)
                    {
                        using (var modelopneu_integracaopneuRep = new modelopneu_integracaopneuRepositorio(pTransacao.getContext()))
                        {
                            var modeloPneuIntegPneu = new modelopneu_integracaopneu()
                            {
                                id = modelopneu_integracaopneuRep.Sequence("integracaopneu_modelopneu", "public"),
                                idintegpneucfg = this.IntegracaoPneuCfg.id,
                                codigomodelopneu = pModeloPneu.codigo,
                                codigoexterno = pEID,
                                dtinc = DateTime.Now
                            };
                            modelopneu_integracaopneuRep.Adicionar(modeloPneuIntegPneu);
                            modelopneu_integracaopneuRep.SaveAll();
                        }
                    }
                }
                else
                {
                    retEnviarModeloPneu.erro = true;
                    retEnviarModeloPneu.mensagem = "Ocorreu um erro ao efetuar o cadastro do modelo do pneu na Aferineu.";
                }
            }

            return retEnviarModeloPneu;
        }

        /// <summary>
        /// Resolves or registers a tire identified by group, company and fire number. An existing
        /// link returns with no remote call. With automatic tire integration off, a missing link is
        /// an error. Otherwise the tire's branch is resolved first (it becomes the organization in
        /// the body), then its model if it has one, and any failure aborts. The tire is posted
        /// under 'grupo-empresa-numerofogo'.
        /// </summary>
        public retEnviarPneu EnviarPneu(Transacao pTransacao, Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarPneu pEnviarPneu)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarPneu retEnviarPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarPneu();
            try
            {
                pneu pneu = null;
                using (var pneuRep = new pneuRepositorio(pTransacao.getContext()))
                {
                    pneu = pneuRep.Get(x => x.grupo == pEnviarPneu.grupo && x.empresa == pEnviarPneu.empresa && x.numerofogo == pEnviarPneu.numerofogo).FirstOrDefault();
                }
                if (pneu == null)
                {
                    retEnviarPneu.erro = true;
                    retEnviarPneu.mensagem = "Processo Abortado! Pneu não encontrado.";
                    return retEnviarPneu;
                }
                pneu_integracaopneu pneuIntegPneu = null;
                using (var pneu_integracaopneuRep = new pneu_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    // The link must match all three tire keys and this configuration.
                    pneuIntegPneu = pneu_integracaopneuRep.Get(x => x.grupo == pneu.grupo && x.empresa == pneu.empresa && x.numerofogo == pneu.numerofogo && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (pneuIntegPneu != null)
                {
                    retEnviarPneu.erro = false;
                    retEnviarPneu.mensagem = "Sucesso!";
                    retEnviarPneu.codigoexterno = pneuIntegPneu.codigoexterno;
                    return retEnviarPneu;
                }

                // Only Nao blocks the automatic send; the branch and model steps below can still
                // register those records under their own flags.
                if (this.IntegracaoPneuCfg.integrarautomaticamentepneu == ((int)Definicoes.isNaoSimParam.Nao))
                {
                    retEnviarPneu.erro = true;
                    retEnviarPneu.mensagem = "Processo Abortado! Não foi possível definir o código externo do pneu.";
                    return retEnviarPneu;
                }

                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarPneu.erro = true;
                    retEnviarPneu.mensagem = retToken.mensagem;
                    return retEnviarPneu;
                }

                // The branch comes from the tire record itself. A branch that cannot be resolved
                // or registered stops the tire send.
                Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarFilial envEnviarFilial = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarFilial(this.IntegracaoPneuCfg.id, pneu.grupo, pneu.empresa, pneu.filial);
                var retEnviarFilial = this.EnviarFilial(pTransacao, envEnviarFilial);
                if (retEnviarFilial.erro)
                {
                    retEnviarPneu.erro = true;
                    retEnviarPneu.mensagem = retEnviarFilial.mensagem;
                    return retEnviarPneu;
                }
                var cFilialCodigoExterno = retEnviarFilial.codigoexterno;

                string cModeloPneuCodigoExterno = null;
                if (!string.IsNullOrEmpty(pneu.modelopneu))
                {
                    // Skipped when the tire has no model; the body then carries a model object
                    // whose eid is null.
                    var retEnviarModeloPneu = this.EnviarModeloPneu(pTransacao, new envEnviarModeloPneu(this.IntegracaoPneuCfg.id, pneu.modelopneu));
                    if (retEnviarModeloPneu.erro)
                    {
                        retEnviarPneu.erro = true;
                        retEnviarPneu.mensagem = retEnviarModeloPneu.mensagem;
                        return retEnviarPneu;
                    }
                    cModeloPneuCodigoExterno = retEnviarModeloPneu.codigoexterno;
                }

                // grupo 1, empresa 2 and fire number 77 give '1-2-77', posted to tires/1-2-77. The
                // audit complement records only the fire number.
                var cPneuCodigoExterno = string.Format("{0}-{1}-{2}", pneu.grupo, pneu.empresa, pneu.numerofogo);

                var envPostTires = GerarPostTires(pneu, cFilialCodigoExterno, cModeloPneuCodigoExterno);
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("tires/{0}", cPneuCodigoExterno), null, envPostTires, this.UrlWebService);
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.EnviarPneu, pneu.numerofogo, retornoWS);
                retEnviarPneu = ProcessarRetornoEnviarPneu(pTransacao, pneu.grupo, pneu.empresa, pneu.numerofogo, cPneuCodigoExterno, pneuIntegPneu, retornoWS);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarPneu.erro = true;
                retEnviarPneu.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarPneu;
        }

        /// <summary>
        /// Body for a new tire: fire number, branch and model codes, status and dot. car, position
        /// and grooves are sent as null; mounting on a vehicle is done separately through
        /// AdicionarPneuVeiculo.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTires GerarPostTires(Repositorio.Entidades.Repositorios.pneu pPneu, string cFilialCodigoExterno, string cModeloPneuCodigoExterno)
        {
            return new envPostTires
            {
                number = pPneu.numerofogo,
                organization = GerarPostTiresOrganization(cFilialCodigoExterno),
                car = null,
                tire_status = GerarPostTiresTire_Status(pPneu),
                tire_model = GerarPostTiresTire_Model(cModeloPneuCodigoExterno),
                position = null,
                dot = pPneu.dot,
                grooves = null
            };
        }

        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTiresOrganization GerarPostTiresOrganization(string cFilialCodigoExterno)
        {
            return new envPostTiresOrganization
            {
                eid = cFilialCodigoExterno
            };
        }

        /// <summary>
        /// The status eid depends only on whether the tire record names a vehicle: an empty veiculo
        /// sends '3', any value sends '2'.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTiresTire_Status GerarPostTiresTire_Status(Repositorio.Entidades.Repositorios.pneu pPneu)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTiresTire_Status envPostTiresTire_Status = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTiresTire_Status();
            if (string.IsNullOrEmpty(pPneu.veiculo))
                envPostTiresTire_Status.eid = "3";
            else
                envPostTiresTire_Status.eid = "2";
            return envPostTiresTire_Status;
        }

        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostTiresTire_Model GerarPostTiresTire_Model(string cModeloPneuCodigoExterno)
        {
            return new envPostTiresTire_Model
            {
                eid = cModeloPneuCodigoExterno
            };
        }

        /// <summary>
        /// Success needs the echoed number to equal the fire number. Then, when no link existed, a
        /// pneu_integracaopneu row keyed on group, company and fire number stores pEID.
        /// </summary>
        public retEnviarPneu ProcessarRetornoEnviarPneu(Transacao pTransacao, int pGrupo, int pEmpresa, string pNumeroFogo, string pEID, pneu_integracaopneu pPneuIntegPneu, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarPneu retEnviarPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarPneu();
            if (pRetornoWS.erro)
            {
                retEnviarPneu.erro = true;
                retEnviarPneu.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<envPostTires>(pRetornoWS.jsonRetorno);
                if (!string.IsNullOrEmpty(dados.number) && dados.number == pNumeroFogo)
                {
                    retEnviarPneu.erro = false;
                    retEnviarPneu.mensagem = "Sucesso!";
                    retEnviarPneu.codigoexterno = pEID;

                    if (pPneuIntegPneu == null)
                    {
                        using (var pneu_integracaopneuRep = new pneu_integracaopneuRepositorio(pTransacao.getContext()))
                        {
                            var pneuIntegPneu = new pneu_integracaopneu()
                            {
                                id = pneu_integracaopneuRep.Sequence("pneu_integracaopneu", "public"),
                                idintegpneucfg = this.IntegracaoPneuCfg.id,
                                grupo = pGrupo,
                                empresa = pEmpresa,
                                numerofogo = pNumeroFogo,
                                codigoexterno = pEID,
                                dtinc = DateTime.Now
                            };
                            pneu_integracaopneuRep.Adicionar(pneuIntegPneu);
                            pneu_integracaopneuRep.SaveAll();
                        }
                    }
                }
                else
                {
                    retEnviarPneu.erro = true;
                    retEnviarPneu.mensagem = "Ocorreu um erro ao efetuar o cadastro do pneu na Aferineu.";
                }
            }

            return retEnviarPneu;
        }

        /// <summary>
        /// Keeps the configuration and logging targets, then loads shared integration settings: the
        /// token secret and partner id from integration row 1, and the base URL from the production
        /// column of that integration's URL row. A missing row leaves those fields null, which
        /// later makes GerarToken or WebServiceAferineuEnviar return an error instead of calling
        /// out.
        /// </summary>
        public Aferineu(Transacao pTransacao, LogIncluir plog, string pEventoWindowsLog, string pEventoWindowsFonte, Repositorio.Entidades.Repositorios.integracaopneu_configuracao pIntegracaoPneuCfg)
        {
            this.log = plog;
            this.IntegracaoPneuCfg = pIntegracaoPneuCfg;
            this.EventoWindowsLog = pEventoWindowsLog;
            this.EventoWindowsFonte = pEventoWindowsFonte;
            // The customer id comes from the configuration, not the shared row, so each
            // configuration signs tokens for its own customer.
            this.IdCliente = pIntegracaoPneuCfg.usuarioacesso;
            using (var integracaopneuRep = new integracaopneuRepositorio(pTransacao.getContext()))
            {
                // Both the integration row and the URL row are looked up with the fixed id 1,
                // whatever configuration this instance serves.
                var pIntegracaoPneu = integracaopneuRep.Get(x => x.id == 1).FirstOrDefault();
                if (pIntegracaoPneu != null)
                {
                    this.TokenIntegrador = pIntegracaoPneu.tokenintegrador;
                    this.IdIngrador = pIntegracaoPneu.idintegrador;
                }
            }
            using (var integracaopneu_urlwebserviceRep = new integracaopneu_urlwebserviceRepositorio(pTransacao.getContext()))
            {
                var pIntegracaopneu_urlwebservice = integracaopneu_urlwebserviceRep.Get(x => x.idintegracaopneu == 1).FirstOrDefault();
                if (pIntegracaopneu_urlwebservice != null)
                    this.UrlWebService = pIntegracaopneu_urlwebservice.urlproducao;
            }
        }

        /// <summary>
        /// Registers or updates a vehicle by plate. The plate must exist locally, and its vehicle
        /// type must already be linked, because that external code goes into the body. A linked
        /// vehicle is posted under its stored external code, a new one under its plate. When
        /// requested and the send succeeds, tire positions are synchronized; the outcome of that
        /// step is not reflected in the returned result.
        /// </summary>
        public retEnviarVeiculo EnviarVeiculo(Transacao pTransacao, Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarVeiculo pEnviarVeiculo)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            try
            {
                if (string.IsNullOrEmpty(pEnviarVeiculo.placa))
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Processo Abortado! Veículo não definido.";
                    return retEnviarVeiculo;
                }
                Repositorio.Entidades.Repositorios.veiculo veic = null;
                using (var veiculoRep = new veiculoRepositorio(pTransacao.getContext()))
                {
                    // The vehicle is found by plate alone, not by group or company.
                    veic = veiculoRep.Get(x => x.placa == pEnviarVeiculo.placa).FirstOrDefault();
                }
                if (veic == null)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Processo Abortado! Veículo não encontrado.";
                    return retEnviarVeiculo;
                }
                tipoveiculo_integracaopneu tpVeicIntegPneu = null;
                using (var tipoveiculo_integracaopneuRep = new tipoveiculo_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    // Vehicle types are not sent from here; without a link for this type the send
                    // aborts.
                    tpVeicIntegPneu = tipoveiculo_integracaopneuRep.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.codigotipoveiculo == veic.tipoveiculo).FirstOrDefault();
                }
                if (tpVeicIntegPneu == null)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Processo Abortado! Código externo para o tipo de veículo não definido.";
                    return retEnviarVeiculo;
                }

                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = retToken.mensagem;
                    return retEnviarVeiculo;
                }

                /*** Se o veículo já estiver integrado, será utilizado o código externo, 
                 caso seja inclusão será utilizado o código da placa. ***/
                var cPlacaCodExterno = string.Empty;

                veiculo_integracaopneu veiculoIntegPneu = null;
                using (var veiculo_integracaopneuRep = new veiculo_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    veiculoIntegPneu = veiculo_integracaopneuRep.Get(x => x.placa == veic.placa && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }

                // One endpoint, cars/{code}, serves both cases. Plate ABC1234 with no link is
                // posted to cars/ABC1234, and that plate becomes the stored external code.
                if (veiculoIntegPneu != null)
                    cPlacaCodExterno = veiculoIntegPneu.codigoexterno;
                else
                    cPlacaCodExterno = veic.placa;

                var envPostCars = GerarPostCars(veic, tpVeicIntegPneu);
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("cars/{0}", cPlacaCodExterno), null, envPostCars, this.UrlWebService);
                // The audit complement is always the local plate, even when the path used an older
                // external code.
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.EnviarVeiculo, veic.placa, retornoWS);
                retEnviarVeiculo = ProcessarRetornoEnviarVeiculo(pTransacao, veic.placa, cPlacaCodExterno, veiculoIntegPneu, retornoWS);

                // Runs only after a confirmed send, so the vehicle link that SincronizarPneu needs
                // exists by then.
                if (pEnviarVeiculo.enviarsincronizarpneu && retEnviarVeiculo.erro == false)
                {
                    SincronizarPneu(pTransacao, pEnviarVeiculo.placa);
                }
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarVeiculo;
        }

        #region ==================== PRIVATE ====================

        /// <summary>
        /// Makes sure TokenAutenticacaoWS holds a token, checking in this order. A token already in
        /// memory is returned as is. A missing secret or customer id is an error. A stored token is
        /// reused while its expiry minus four hours is later than now. Otherwise a new HS256 JWT
        /// with a customer claim and a 24-hour lifetime is created, saved with its expiry on the
        /// configuration row, and the configuration is reloaded.
        /// </summary>
        public retEnviarVeiculo GerarToken(Transacao pTransacao)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();

            if (!string.IsNullOrEmpty(this.TokenAutenticacaoWS))
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";
                return retEnviarVeiculo;
            }

            if (string.IsNullOrEmpty(this.TokenIntegrador))
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = "Processo Abortado! Token do integrador não definido.";
                return retEnviarVeiculo;
            }

            if (string.IsNullOrEmpty(this.IdCliente))
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = "Processo Abortado! Id do cliente não definido.";
                return retEnviarVeiculo;
            }

            // Reuse of a stored token lets instances built for the same configuration share one
            // token until it nears expiry.
            if (!string.IsNullOrEmpty(this.IntegracaoPneuCfg.tokengerado))
            {
                // The expiry is cast without a null check, so whenever tokengerado is set its
                // expiry column must be set as well, as the save below does.
                DateTime dataTokenGerado = (DateTime)this.IntegracaoPneuCfg.dtvalidadetokengerado;
                // With a four-hour margin, a token stored with expiry 10:00 is reused until 06:00
                // and replaced after that, so a reused token has at least four hours left when
                // handed out.
                if (dataTokenGerado.AddHours(-4) > DateTime.Now)
                {
                    this.TokenAutenticacaoWS = this.IntegracaoPneuCfg.tokengerado;
                    retEnviarVeiculo.erro = false;
                    retEnviarVeiculo.mensagem = "Sucesso!";
                    return retEnviarVeiculo;
                }
            }

            // Expiry is 24 hours after the current UTC time. The same value goes into the token
            // and into dtvalidadetokengerado.
            var pUtcDataAtual = DateTime.UtcNow;
            DateTime dataExpires;
            dataExpires = dataExpires = pUtcDataAtual.AddHours(24);
            var tokenHandler = new JwtSecurityTokenHandler();
            // The key is the ASCII bytes of the integrator secret; Encoding.ASCII turns any
            // non-ASCII character into '?'.
            var key = new Microsoft.IdentityModel.Tokens.SymmetricSecurityKey(Encoding.ASCII.GetBytes(this.TokenIntegrador));
            var tokenDescriptor = new Microsoft.IdentityModel.Tokens.SecurityTokenDescriptor
            {
                Subject = new System.Security.Claims.ClaimsIdentity(new Claim[] { new Claim("customer", this.IdCliente) }),
                Expires = dataExpires,
                SigningCredentials = new Microsoft.IdentityModel.Tokens.SigningCredentials(key, Microsoft.IdentityModel.Tokens.SecurityAlgorithms.HmacSha256Signature),
            };
            var token = tokenHandler.CreateToken(tokenDescriptor);
            // Held in memory first, so later calls on this instance return at the first check
            // without touching the database.
            this.TokenAutenticacaoWS = tokenHandler.WriteToken(token);

            using (var integracaopneu_configuracaoRepositorio = new integracaopneu_configuracaoRepositorio(pTransacao.getContext()))
            {
                // Only the two token columns are written. The row found by id is used without a
                // null check.
                var _fConfiguracao_integracaopneu = integracaopneu_configuracaoRepositorio.Get(x => x.id == this.IntegracaoPneuCfg.id).FirstOrDefault();
                _fConfiguracao_integracaopneu.tokengerado = this.TokenAutenticacaoWS;
                _fConfiguracao_integracaopneu.dtvalidadetokengerado = dataExpires;
                integracaopneu_configuracaoRepositorio.Atualizar(_fConfiguracao_integracaopneu, "tokengerado", "dtvalidadetokengerado");
                integracaopneu_configuracaoRepositorio.SaveAll();

                // Reloads the configuration so the in-memory copy has the new token and expiry for
                // later checks.
                this.IntegracaoPneuCfg = integracaopneu_configuracaoRepositorio.Get(x => x.id == this.IntegracaoPneuCfg.id).FirstOrDefault();
            }

            retEnviarVeiculo.erro = false;
            retEnviarVeiculo.mensagem = "Sucesso!";
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Adds one audit row per remote call with the operation code, the complement, the sent
        /// payload (JSON body or GET URL) and the raw response. Any failure here is only logged, so
        /// the calling operation's result does not depend on the audit insert.
        /// </summary>
        private void GravarRetornoWS(Transacao pTransacao, IntegracaoPneuOperacao pOperacao, string pComplemento, retornoWSAferineu pRetornoWS)
        {
            try
            {
                using (var theFbaConnection = new integracaopneu_retornowsRepositorio(pTransacao.getContext()))
                {
                    var retorno = new integracaopneu_retornows()
                    {
                        id = theFbaConnection.Sequence("integracaopneu_retornows", "public"),
                        idintegpneucfg = this.IntegracaoPneuCfg.id,
                        operacao = (int)pOperacao,
                        enviows = pRetornoWS.jsonEnvio,
                        retornows = pRetornoWS.jsonRetorno,
                        complemento = pComplemento,
                        mensagemretornodetalhada = null,
                        dtinc = System.DateTime.Now
                    };
                    theFbaConnection.Adicionar(retorno);
                    theFbaConnection.SaveAll();
                }
            }
            catch (Exception ex)
            {
                log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".GravarRetornoWS", ex, true, this.EventoWindowsLog, this.EventoWindowsFonte);
            }
        }

        /// <summary>
        /// Body for the vehicle send: the plate, marcacaorodadasistema converted to text as
        /// kilometer, the fleet number as prefix, and the linked vehicle type's external code.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostCars GerarPostCars(Repositorio.Entidades.Repositorios.veiculo pVeiculo, Repositorio.Entidades.Repositorios.tipoveiculo_integracaopneu pTpVeicIntegPneu)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostCars envPostCars = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostCars
            {
                plate = pVeiculo.placa
            };
            envPostCars.kilometer = pVeiculo.marcacaorodadasistema.ToString();
            envPostCars.prefix = pVeiculo.numerofrota;
            envPostCars.car_type = GerarPostCarsCar_Type(pTpVeicIntegPneu);

            return envPostCars;
        }
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostCarsCar_Type GerarPostCarsCar_Type(Repositorio.Entidades.Repositorios.tipoveiculo_integracaopneu pTpVeicIntegPneu)
        {
            return new envPostCarsCar_Type
            {
                eid = pTpVeicIntegPneu.codigoexterno
            };
        }
        /// <summary>
        /// Success needs the echoed plate to equal the local plate. A vehicle without a link then
        /// gets a veiculo_integracaopneu row with pEID, which on a first send is the plate itself.
        /// An already linked vehicle keeps its link as it is.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoEnviarVeiculo(Transacao pTransacao, string pPlacaVeiculo, string pEID, Repositorio.Entidades.Repositorios.veiculo_integracaopneu pVeicIntegPneu, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<envPostCars>(pRetornoWS.jsonRetorno);
                if (!string.IsNullOrEmpty(dados.plate) && dados.plate == pPlacaVeiculo)
                {
                    retEnviarVeiculo.erro = false;
                    retEnviarVeiculo.mensagem = "Sucesso!";

                    if (pVeicIntegPneu == null)
                    {
                        using (var veiculo_integracaopneuRepositorio = new veiculo_integracaopneuRepositorio(pTransacao.getContext()))
                        {
                            var veiculoIntegPneu = new veiculo_integracaopneu()
                            {
                                id = veiculo_integracaopneuRepositorio.Sequence("veiculo_integracaopneu", "public"),
                                idintegpneucfg = this.IntegracaoPneuCfg.id,
                                placa = pPlacaVeiculo,
                                codigoexterno = pEID,
                                dtinc = DateTime.Now
                            };
                            veiculo_integracaopneuRepositorio.Adicionar(veiculoIntegPneu);
                            veiculo_integracaopneuRepositorio.SaveAll();
                        }
                    }
                }
                else
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Ocorreu um erro ao efetuar o cadastro do veículo na Aferineu.";
                }
            }

            return retEnviarVeiculo;
        }
        /// <summary>
        /// Imports inspection readings between two times. Both bounds are shifted forward three
        /// hours and formatted to the minute, so 08:30 is sent as 11:30.
        /// ProcessarRetornoImportarAfericoesRegistro subtracts three hours when storing, putting
        /// stored times back on the same clock as the arguments. There is one request of up to 3000
        /// records and no paging.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ImportarAfericoes(Transacao pTransacao, DateTime pDataInicial, DateTime pDataFinal)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            try
            {
                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = retToken.mensagem;
                    return retEnviarVeiculo;
                }

                // An exception during the request or processing is logged, and the method still
                // returns whatever result had been assigned before the failure.
                try
                {
                    var pDataInicial2 = pDataInicial.AddHours(3).ToString("yyyy-MM-ddTHH:mm");
                    var pDataFinal2 = pDataFinal.AddHours(3).ToString("yyyy-MM-ddTHH:mm");

                    string parametros = $"?size=3000&startsWhen={pDataInicial2}&endsWhen={pDataFinal2}";
                    var retornoCollects = this.TransmitirAferineu(Aferineu.enumTipoWS.GET, "collects", parametros, null, this.UrlWebService);
                    retEnviarVeiculo = ProcessarRetornoImportarAfericoes(pTransacao, retornoCollects);
                }
                catch (Exception excErro)
                {
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".ImportarAfericoes", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
                }
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// A 2xx response is reported as success however many records end up stored. Each record is
        /// handled on its own, so a bad one is logged and skipped without stopping the rest.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoImportarAfericoes(Transacao pTransacao, retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();

            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                retEnviarVeiculo.erro = false;
                retEnviarVeiculo.mensagem = "Sucesso!";

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retGetCollects>(pRetornoWS.jsonRetorno);
                if (dados.collects != null)
                {
                    foreach (var dado in dados.collects)
                    {
                        this.ProcessarRetornoImportarAfericoesRegistro(pTransacao, dado);
                    }
                }
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Stores one inspection record if it has an eid, a creation time and a tire eid, and has
        /// not been imported for this configuration. Each rejection is written as a debug log and
        /// the record is dropped. Vehicle, position and user parts are optional.
        /// </summary>
        public void ProcessarRetornoImportarAfericoesRegistro(Transacao pTransacao, Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.retGetCollectscollects pRegistro)
        {
            try
            {
                if (string.IsNullOrEmpty(pRegistro.eid))
                {
                    string msg = string.Format("Processo Abortado! Não foi possível identificar o eid do registro.");
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Debug, this.ToString() + ".ProcessarRetornoImportarAfericoesRegistro", msg, null);
                    return;
                }
                if (string.IsNullOrEmpty(pRegistro.created_at))
                {
                    string msg = string.Format("Processo Abortado! Não foi possível identificar a data da aferição, registro eid {0}.", pRegistro.eid);
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Debug, this.ToString() + ".ProcessarRetornoImportarAfericoesRegistro", msg, null);
                    return;
                }
                // The tire's external code is required, while the vehicle and user are not.
                if (pRegistro.tire == null || string.IsNullOrEmpty(pRegistro.tire.eid))
                {
                    string msg = string.Format("Processo Abortado! Não foi possível identificar o código externo do pneu, registro eid {0}.", pRegistro.eid);
                    log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Debug, this.ToString() + ".ProcessarRetornoImportarAfericoesRegistro", msg, null);
                    return;
                }

                Repositorio.Entidades.Repositorios.integracaopneu_afericoes integracaopneu_afericoes = null;
                using (var integracaopneu_afericoesRep = new integracaopneu_afericoesRepositorio(pTransacao.getContext()))
                {
                    // Duplicates are detected by the remote eid per configuration, so rerunning an
                    // overlapping time range does not insert the same reading twice.
                    integracaopneu_afericoes = integracaopneu_afericoesRep.Get(x => x.idintegpneucfg == this.IntegracaoPneuCfg.id && x.identificadorafericao == pRegistro.eid).FirstOrDefault();
                    if (integracaopneu_afericoes != null)
                    {
                        string msg = string.Format("Processo Abortado! Aferição já importada anteriormente, registro eid {0}.", pRegistro.eid);
                        log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Debug, this.ToString() + ".ProcessarRetornoImportarAfericoesRegistro", msg, null);
                        return;
                    }

                    System.Globalization.CultureInfo ptBR = new System.Globalization.CultureInfo("pt-BR");
                    integracaopneu_afericoes = new Repositorio.Entidades.Repositorios.integracaopneu_afericoes();
                    integracaopneu_afericoes.id = integracaopneu_afericoesRep.Sequence("integracaopneu_afericoes", "public");
                    integracaopneu_afericoes.idintegpneucfg = this.IntegracaoPneuCfg.id;
                    integracaopneu_afericoes.identificadorafericao = pRegistro.eid;
                    // The trailing Z is removed, the text is parsed with pt-BR culture, and three
                    // hours are subtracted, reversing the shift applied to the query bounds:
                    // '...T14:00:00Z' is stored as 11:00.
                    integracaopneu_afericoes.dtafericao = Convert.ToDateTime(pRegistro.created_at.Replace("Z", ""), ptBR).AddHours(-3);
                    integracaopneu_afericoes.codigoexternopneu = pRegistro.tire.eid;
                    // Both the remote tire code and its fire number are kept as received, without
                    // matching them to a local tire.
                    integracaopneu_afericoes.numerofogo = pRegistro.tire.number;
                    if (pRegistro.position != null)
                    {
                        integracaopneu_afericoes.posicaopneu = pRegistro.position.position;
                        integracaopneu_afericoes.descricaoposicao = pRegistro.position.description;
                    }
                    if (pRegistro.car != null)
                    {
                        integracaopneu_afericoes.codigoexternoveiculo = pRegistro.car.eid;
                        // Hyphens are removed from the plate, so 'ABC-1234' is stored as
                        // 'ABC1234'.
                        if (!string.IsNullOrEmpty(pRegistro.car.plate))
                            integracaopneu_afericoes.placa = pRegistro.car.plate.Replace("-", "");
                    }
                    if (pRegistro.user != null)
                    {
                        integracaopneu_afericoes.codigoexternousuario = pRegistro.user.eid;
                        integracaopneu_afericoes.nomeusuario = pRegistro.user.user_name;
                    }
                    // Pressure, calibration and the four groove readings are copied as received,
                    // without conversion.
                    integracaopneu_afericoes.pressaopneu = pRegistro.lib;
                    integracaopneu_afericoes.calibragem = pRegistro.calibragem;
                    integracaopneu_afericoes.sulco01 = pRegistro.sulcoone;
                    integracaopneu_afericoes.sulco02 = pRegistro.sulcotwo;
                    integracaopneu_afericoes.sulco03 = pRegistro.sulcotree;
                    integracaopneu_afericoes.sulco04 = pRegistro.sulcofour;
                    integracaopneu_afericoes.dtinc = DateTime.Now;
                    integracaopneu_afericoesRep.Adicionar(integracaopneu_afericoes);
                    integracaopneu_afericoesRep.SaveAll();
                }
            }
            catch (Exception excErro)
            {
                log.GravarLog(Repositorio.Services.Maintenance.Enums.enuTipoLog.Error, this.ToString() + ".ProcessarRetornoImportarAfericoesRegistro", excErro, true, this.EventoWindowsLog, this.EventoWindowsFonte);
            }
        }

        /// <summary>
        /// Detaches a tire from a linked vehicle. The tire's external code can be passed directly,
        /// as synchronization does with codes read from the remote side. When it is empty, the tire
        /// is resolved or registered through EnviarPneu by fire number, under the configuration's
        /// group and company.
        /// </summary>
        public retEnviarVeiculo RemoverPneuVeiculo(Transacao pTransacao, int pMotivoRemocaoPneu, string pNumeroFogo, string pCodigoExternoPneu, string pPlaca)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            try
            {
                veiculo_integracaopneu veiculoIntegPneu = null;
                using (var veiculo_integracaopneuRep = new veiculo_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    veiculoIntegPneu = veiculo_integracaopneuRep.Get(x => x.placa == pPlaca && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (veiculoIntegPneu == null)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Processo Abortado! Não foi possível definir o código externo do veículo.";
                    return retEnviarVeiculo;
                }

                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = retToken.mensagem;
                    return retEnviarVeiculo;
                }

                string cPneuCodigoExterno = null;
                // Resolving by fire number can post the tire and its branch, model and brand
                // before the removal itself.
                if (string.IsNullOrEmpty(pCodigoExternoPneu))
                {
                    var envEnviarPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarPneu(this.IntegracaoPneuCfg.id, this.IntegracaoPneuCfg.grupo, this.IntegracaoPneuCfg.empresa, pNumeroFogo);
                    var retEnviarPneu = this.EnviarPneu(pTransacao, envEnviarPneu);
                    if (retEnviarPneu.erro)
                    {
                        retEnviarVeiculo.erro = true;
                        retEnviarVeiculo.mensagem = retEnviarPneu.mensagem;
                        return retEnviarVeiculo;
                    }
                    cPneuCodigoExterno = retEnviarPneu.codigoexterno;
                }
                else
                    cPneuCodigoExterno = pCodigoExternoPneu;

                var envPostRemoveTire = GerarPostRemoveTire(pMotivoRemocaoPneu);
                // Path is cars/{vehicle}/remove-tire/{tire}; the body carries only the reason.
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("cars/{0}/remove-tire/{1}", veiculoIntegPneu.codigoexterno, cPneuCodigoExterno), null, envPostRemoveTire, this.UrlWebService);
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.RemoverPneuVeiculo, string.Format("{0}-{1}", veiculoIntegPneu.codigoexterno, cPneuCodigoExterno), retornoWS);
                retEnviarVeiculo = ProcessarRetornoRemoverPneuVeiculo(retornoWS);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarVeiculo;
        }

        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostRemoveTire GerarPostRemoveTire(int pMotivoRemocaoPneu)
        {
            return new envPostRemoveTire
            {
                reason = pMotivoRemocaoPneu
            };
        }
        /// <summary>
        /// Parses the same shape as include-tire. A removal counts as successful only when the
        /// response has no new_car; a present new_car is reported as a failure.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoRemoverPneuVeiculo(retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retPostIncludeTire>(pRetornoWS.jsonRetorno);
                if (dados.new_car == null)
                {
                    retEnviarVeiculo.erro = false;
                    retEnviarVeiculo.mensagem = "Sucesso!";
                }
                else
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Ocorreu um erro ao remover o pneu do veículo!";
                }
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// Makes a vehicle's remote tire layout match its local positions. It needs a token, a
        /// vehicle link, and at least one position row from the database function for this
        /// configuration and plate. Rows with estepe 2 and no posicao abort the run before any
        /// change. The comparison and calls themselves happen in ProcessarRetornoSincronizarPneu.
        /// </summary>
        public retEnviarVeiculo SincronizarPneu(Transacao pTransacao, string pPlaca)
        {
            retEnviarVeiculo retornoVeiculo = new retEnviarVeiculo();
            try
            {
                var retToken = GerarToken(pTransacao);
                if (retToken.erro)
                {
                    retornoVeiculo.erro = true;
                    retornoVeiculo.mensagem = retToken.mensagem;
                    return retornoVeiculo;
                }

                veiculo_integracaopneu veiculoIntegPneu = null;
                using (var veiculoIntegPneuRepositorio = new veiculo_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    veiculoIntegPneu = veiculoIntegPneuRepositorio.Get(x => x.placa == pPlaca && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (veiculoIntegPneu == null)
                {
                    retornoVeiculo.erro = true;
                    retornoVeiculo.mensagem = "Processo Abortado! Não foi possível definir o código externo do veículo.";
                    return retornoVeiculo;
                }

                List<fnc_pneu_retornar_posicoes> lstPneuPosicoes = null;
                using (var comandoF = new fnc_pneu_retornar_posicoesFuncao(pTransacao.getContext()))
                {
                    // Returns one row per position of the vehicle, with the mounted tire's group,
                    // company and fire number when there is one.
                    lstPneuPosicoes = comandoF.Executar(grupo: this.IntegracaoPneuCfg.grupo, empresa: this.IntegracaoPneuCfg.empresa, placaveiculo: pPlaca, idintegpneucfg: this.IntegracaoPneuCfg.id);
                }
                // An empty result aborts, so a vehicle with no positions never has its remote
                // tires removed.
                if (lstPneuPosicoes == null || lstPneuPosicoes.Count() == 0)
                {
                    retornoVeiculo.erro = true;
                    retornoVeiculo.mensagem = "Processo Abortado! Não foi possível definir as posições de pneu do veículo.";
                    return retornoVeiculo;
                }

                // The whole list is checked first, so a missing position aborts before any tire is
                // added, moved or removed.
                var pneusEstepeSemCodigoExterno = lstPneuPosicoes.Where(x => x.estepe == 2 && x.posicao == null).FirstOrDefault();
                if(pneusEstepeSemCodigoExterno != null)
                {
                    retornoVeiculo.erro = true;
                    retornoVeiculo.mensagem = "Processo Abortado! Não foi possível definir o código externo de algumas posições de pneu do veículo.";
                    return retornoVeiculo;
                }

                retornoVeiculo = ProcessarRetornoSincronizarPneu(pTransacao, pPlaca, veiculoIntegPneu.codigoexterno, lstPneuPosicoes);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retornoVeiculo.erro = true;
                retornoVeiculo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retornoVeiculo;
        }

        /// <summary>
        /// Walks the local position rows in order and ignores rows without posicao. The vehicle's
        /// remote tires are fetched lazily and fetched again after any change, since each add, swap
        /// or remove changes what sits where remotely. It stops at the first failing call and
        /// returns its message; calls already made are not undone.
        /// </summary>
        public retEnviarVeiculo ProcessarRetornoSincronizarPneu(Transacao pTransacao, string pPlaca, string pCodigoExternoVeiculo, List<fnc_pneu_retornar_posicoes> pLstPneuPosicoes)
        {
            retEnviarVeiculo retornoVeiculo = new retEnviarVeiculo();
            retornoVeiculo.erro = false;
            retornoVeiculo.mensagem = "Sucesso!";

            // True means the list held in memory is out of date. It starts true so the first
            // handled row triggers the fetch.
            bool pFazerBusca = true;
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.retGetTires retornoTires = null;
            foreach (fnc_pneu_retornar_posicoes pneu in pLstPneuPosicoes)
            {
                if (pneu.posicao != null)
                {
                    if (pFazerBusca == true)
                    {
                        // One request of up to 3000 tires, filtered by the vehicle's external
                        // code.
                        string parametros = $"?size=3000&car={pCodigoExternoVeiculo}";
                        var retGetTires = TransmitirAferineu(Aferineu.enumTipoWS.GET, "tires", parametros, null, this.UrlWebService);
                        if (retGetTires.erro)
                        {
                            retornoVeiculo.erro = true;
                            retornoVeiculo.mensagem = retGetTires.mensagem;
                            return retornoVeiculo;
                        }
                        retornoTires = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.retGetTires();
                        // An empty 2xx body is treated as a vehicle with no tires, so every
                        // occupied local position will be added.
                        if (!string.IsNullOrEmpty(retGetTires.jsonRetorno))
                        {
                            JavaScriptSerializer serializer = new JavaScriptSerializer();
                            retornoTires = serializer.Deserialize<Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.retGetTires>(retGetTires.jsonRetorno);
                        }
                        else
                        {
                            retornoTires = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.retGetTires();
                            retornoTires.tires = new List<Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.retGetTiresTires>();
                        }
                        pFazerBusca = false;
                    }

                    if (!string.IsNullOrEmpty(pneu.numerofogo))
                    {
                        // grupo and empresa come from the row and are read with .Value, so the
                        // function must return them whenever numerofogo is filled.
                        var envEnviarPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarPneu(this.IntegracaoPneuCfg.id, pneu.grupo.Value, pneu.empresa.Value, pneu.numerofogo);

                        // Resolves or registers the tire so its external code can be compared with
                        // the remote tire at that position.
                        var retPneu = EnviarPneu(pTransacao, envEnviarPneu);
                        if (retPneu.erro)
                        {
                            retornoVeiculo.erro = true;
                            retornoVeiculo.mensagem = retPneu.mensagem;
                            return retornoVeiculo;
                        }

                        // Each remote tire is expected to carry a position, and the first tire
                        // found at the same position index counts as the one mounted there.
                        var veiculoPosicaoPneu = retornoTires.tires.Where(x => x.position.position == pneu.posicao).FirstOrDefault();
                        if (veiculoPosicaoPneu == null)
                        {
                            // Empty remote position: the local tire is included there with the
                            // synchronization reason.
                            var addRet = this.AdicionarPneuVeiculo(pTransacao, pneu.posicao.Value, (int)Definicoes.enumMotivoInclusaoPneu.PneuSincronizado, pneu.numerofogo, pPlaca);
                            if (addRet.erro)
                            {
                                retornoVeiculo.erro = true;
                                retornoVeiculo.mensagem = addRet.mensagem;
                                return retornoVeiculo;
                            }
                        }
                        else
                        {
                            //Verifica se o pneu da posição no veículo Aferineu é diferente do retornado da função para pneu
                            if (veiculoPosicaoPneu.eid != retPneu.codigoexterno)
                            {
                                // When the local tire already sits on this vehicle at another
                                // position, change-tire swaps it with the tire currently there,
                                // instead of removing and adding.
                                var veiculoPneuComPosicaoDiferente = retornoTires.tires.Where(x => x.eid == retPneu.codigoexterno && x.position.position != pneu.posicao).FirstOrDefault();
                                if (veiculoPneuComPosicaoDiferente != null)
                                {
                                    var retornoTroca = this.TrocarPneuVeiculo(pTransacao, (int)Definicoes.enumMotivoTrocaPneu.PneuSincronizado, null, veiculoPosicaoPneu.eid, null, retPneu.codigoexterno, pPlaca);
                                    if (retornoTroca.erro)
                                    {
                                        retornoVeiculo.erro = true;
                                        retornoVeiculo.mensagem = retornoTroca.mensagem;
                                        return retornoVeiculo;
                                    }
                                }
                                else
                                {
                                    // Otherwise the tire at the position is removed and the local
                                    // tire included. If remote position 3 holds tire X and locally
                                    // position 3 holds tire Y, which is not on the vehicle
                                    // remotely, X is removed and Y included at 3.
                                    var remRet = this.RemoverPneuVeiculo(pTransacao, (int)Definicoes.enumMotivoRemocaoPneu.PneuNaoPertenceVeiculo, null, veiculoPosicaoPneu.eid, pPlaca);
                                    if (remRet.erro)
                                    {
                                        retornoVeiculo.erro = true;
                                        retornoVeiculo.mensagem = remRet.mensagem;
                                        return retornoVeiculo;
                                    }

                                    var addRet = this.AdicionarPneuVeiculo(pTransacao, pneu.posicao.Value, (int)Definicoes.enumMotivoInclusaoPneu.PneuSincronizado, pneu.numerofogo, pPlaca);
                                    if (addRet.erro)
                                    {
                                        retornoVeiculo.erro = true;
                                        retornoVeiculo.mensagem = addRet.mensagem;
                                        return retornoVeiculo;
                                    }
                                }
                                // Any handled mismatch marks the list out of date. A matching tire
                                // leaves it as is, so the next row reuses the same list.
                                pFazerBusca = true;
                            }
                        }
                    }
                    else
                    {
                        /*==== Posição sem número de fogo: remove o pneu que estiver nela ====*/

                        var veiculoPosicaoPneu = retornoTires.tires.Where(x => x.position.position == pneu.posicao).FirstOrDefault();
                        // A position with no local fire number must be empty remotely, so any tire
                        // there is removed.
                        if (veiculoPosicaoPneu != null)
                        {
                            var remRet = this.RemoverPneuVeiculo(pTransacao, (int)Definicoes.enumMotivoRemocaoPneu.PneuNaoPertenceVeiculo, null, veiculoPosicaoPneu.eid, pPlaca);
                            if (remRet.erro)
                            {
                                retornoVeiculo.erro = true;
                                retornoVeiculo.mensagem = remRet.mensagem;
                                return retornoVeiculo;
                            }
                        }
                        // Set even when nothing was removed, so the next positioned row triggers a
                        // new fetch.
                        pFazerBusca = true;
                    }
                }
            }
            return retornoVeiculo;
        }

        /// <summary>
        /// Swaps two tires on a linked vehicle. Each tire is given either by external code or, when
        /// that is empty, by fire number resolved or registered through EnviarPneu under the
        /// configuration's group and company. Both codes and the reason are posted to
        /// cars/{vehicle}/change-tire.
        /// </summary>
        public retEnviarVeiculo TrocarPneuVeiculo(Transacao pTransacao, int pMotivoTrocaPneu, string pNumeroFogo1, string pCodigoExternoPneu1, string pNumeroFogo2, string pCodigoExternoPneu2, string pPlaca)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            try
            {
                veiculo_integracaopneu veiculoIntegPneu = null;
                using (var veiculo_integracaopneuRep = new veiculo_integracaopneuRepositorio(pTransacao.getContext()))
                {
                    veiculoIntegPneu = veiculo_integracaopneuRep.Get(x => x.placa == pPlaca && x.idintegpneucfg == this.IntegracaoPneuCfg.id).FirstOrDefault();
                }
                if (veiculoIntegPneu == null)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Processo Abortado! Não foi possível definir o código externo do veículo.";
                    return retEnviarVeiculo;
                }

                var retToken = GerarToken(pTransacao);

                if (retToken.erro)
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = retToken.mensagem;
                    return retEnviarVeiculo;
                }

                string cPneu1CodigoExterno = null;
                // Synchronization always passes both codes, so this lookup runs only for callers
                // that pass fire numbers.
                if (string.IsNullOrEmpty(pCodigoExternoPneu1))
                {
                    var envEnviarPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarPneu(this.IntegracaoPneuCfg.id, this.IntegracaoPneuCfg.grupo, this.IntegracaoPneuCfg.empresa, pNumeroFogo1);
                    var retEnviarPneu1 = this.EnviarPneu(pTransacao, envEnviarPneu);
                    if (retEnviarPneu1.erro)
                    {
                        retEnviarVeiculo.erro = true;
                        retEnviarVeiculo.mensagem = retEnviarPneu1.mensagem;
                        return retEnviarVeiculo;
                    }
                    cPneu1CodigoExterno = retEnviarPneu1.codigoexterno;
                }
                else
                    cPneu1CodigoExterno = pCodigoExternoPneu1;

                string cPneu2CodigoExterno = null;
                if (string.IsNullOrEmpty(pCodigoExternoPneu2))
                {
                    var envEnviarPneu = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.envEnviarPneu(this.IntegracaoPneuCfg.id, this.IntegracaoPneuCfg.grupo, this.IntegracaoPneuCfg.empresa, pNumeroFogo2);
                    var retEnviarPneu2 = this.EnviarPneu(pTransacao, envEnviarPneu);
                    if (retEnviarPneu2.erro)
                    {
                        retEnviarVeiculo.erro = true;
                        retEnviarVeiculo.mensagem = retEnviarPneu2.mensagem;
                        return retEnviarVeiculo;
                    }
                    cPneu2CodigoExterno = retEnviarPneu2.codigoexterno;
                }
                else
                    cPneu2CodigoExterno = pCodigoExternoPneu2;

                var envPostChangeTire = GerarPostChangeTire(cPneu1CodigoExterno, cPneu2CodigoExterno, pMotivoTrocaPneu);
                var retornoWS = this.TransmitirAferineu(Aferineu.enumTipoWS.POST, string.Format("cars/{0}/change-tire", veiculoIntegPneu.codigoexterno), null, envPostChangeTire, this.UrlWebService);
                // The audit complement joins the vehicle and both tire codes with hyphens, for
                // example 'ABC1234-X-Y'.
                this.GravarRetornoWS(pTransacao, IntegracaoPneuOperacao.TrocarPneuVeiculo, string.Format("{0}-{1}-{2}", veiculoIntegPneu.codigoexterno, cPneu1CodigoExterno, cPneu2CodigoExterno), retornoWS);
                retEnviarVeiculo = ProcessarRetornoTrocarPneuVeiculo(retornoWS);
            }
            catch (Exception excErro)
            {
                var pMensagemObjErro_Message = (excErro.Message == null ? "" : excErro.Message.ToString());
                var pMensagemObjErro_InnerException = (excErro.InnerException == null ? "" : excErro.InnerException.ToString());
                var pMensagemObjErro_StackTrace = (excErro.StackTrace == null ? "" : excErro.StackTrace.ToString());

                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", pMensagemObjErro_Message, pMensagemObjErro_InnerException, pMensagemObjErro_StackTrace);
            }
            return retEnviarVeiculo;
        }

        /// <summary>
        /// tire1 and tire2 are sent in the order received. Synchronization passes the tire
        /// currently at the position first and the tire being moved second.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.Aferineu.envPostChangeTire GerarPostChangeTire(string pCodigoExternoPneu01, string pCodigoExternoPneu02, int pMotivoTrocaPneu)
        {
            return new envPostChangeTire
            {
                tire1 = pCodigoExternoPneu01,
                tire2 = pCodigoExternoPneu02,
                reason = pMotivoTrocaPneu
            };
        }

        /// <summary>
        /// Success when the response contains TireTransfers; a 2xx response without it is reported
        /// as a failed swap.
        /// </summary>
        public Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo ProcessarRetornoTrocarPneuVeiculo(retornoWSAferineu pRetornoWS)
        {
            Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo retEnviarVeiculo = new Repositorio.Entidades.IxlaNorWS.IntegracaoPneu.retEnviarVeiculo();
            if (pRetornoWS.erro)
            {
                retEnviarVeiculo.erro = true;
                retEnviarVeiculo.mensagem = pRetornoWS.mensagem;
            }
            else
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var dados = serializer.Deserialize<retPostChangeTire>(pRetornoWS.jsonRetorno);
                if (dados.TireTransfers != null)
                {
                    retEnviarVeiculo.erro = false;
                    retEnviarVeiculo.mensagem = "Sucesso!";
                }
                else
                {
                    retEnviarVeiculo.erro = true;
                    retEnviarVeiculo.mensagem = "Ocorreu um erro ao efetuar a troca do pneus!";
                }
            }
            return retEnviarVeiculo;
        }
        #endregion

        /// <summary>
        /// Outcome of one HTTP exchange. erro and mensagem are for the caller; jsonEnvio and
        /// jsonRetorno hold the raw text that GravarRetornoWS stores.
        /// </summary>
        public class retornoWSAferineu
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string jsonEnvio { get; set; }
            public string jsonRetorno { get; set; }
        }

        /// <summary>
        /// Request kinds WebServiceAferineuEnviar handles. Only POST sends a body, and only GET
        /// appends pParametroGET.
        /// </summary>
        public enum enumTipoWS
        {
            POST = 1,
            GET = 2
        }
    }
}
