/*
 * Imports fuel transactions from a web service for one integration. ImportarAbastecimento builds
 * the search body with MontarEnvio and posts it through ConsumirWebService. ConsumirWebService
 * starts the asynchronous ConsumirWS and waits for it to finish, then deserializes the JSON reply.
 * Each returned transaction is passed to a database function on the context of the transaction
 * given to the constructor. HTTP failures come back from ConsumirWS as error results, and
 * ConsumirWebService turns them into exceptions, which ImportarAbastecimento catches and returns
 * as error text.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using Repositorio.DAL.Contexto;
using Repositorio.Entidades.Repositorios;
using Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento;
using Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento.TicketLog;
using System.Globalization;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento.TicketLog.Conexao;

namespace Repositorio.Services.IxlaNorWS.IntegracaoAbastecimento
{
    public class TicketLog
    {
        /// <summary>
        /// The transaction given to the constructor; its context is what the database function uses
        /// for every imported row.
        /// </summary>
        readonly private ITransacao transacao;

        /// <summary>
        /// Posts an optional JSON body to the given URL and returns the request body, the raw reply
        /// and an error flag. Exceptions are caught and returned as error text instead of being
        /// thrown.
        /// </summary>
        public async Task<RetConsumoWS> ConsumirWS(object pJsonEnvio, string pMetodo, string pToken, string pUrlWebService)
        {
            RetConsumoWS retornoWS = new RetConsumoWS();

            try
            {
                string cUrl = pUrlWebService;
                
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // Raises the serializer's length limit to 500,000,000 characters so that large
                // bodies can be serialized.
                serializer.MaxJsonLength = 500000000;

                HttpContent content = null;
                // With no body, content stays null and the POST is sent without one, and jsonEnvio
                // stays unset.
                if (pJsonEnvio != null)
                {
                    content = new StringContent(serializer.Serialize(pJsonEnvio), Encoding.UTF8, "application/json");
                    retornoWS.jsonEnvio = await content.ReadAsStringAsync();
                }

                HttpClient client = new HttpClient();
                // 300000 ms is a five-minute timeout; when it runs out, the exception lands in the
                // catch below.
                client.Timeout = TimeSpan.FromMilliseconds(300000);
                // The Bearer authorization header is sent only when a token is given.
                if (!string.IsNullOrEmpty(pToken))
                {
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", pToken);
                }
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                HttpResponseMessage response = await client.PostAsync(cUrl, content);
                // The reply body is read before the status check, so error bodies are also kept in
                // jsonRetorno.
                retornoWS.jsonRetorno = await response.Content.ReadAsStringAsync();

                if (!response.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    if (!string.IsNullOrEmpty(retornoWS.jsonRetorno))
                    {
                        retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, retornoWS.jsonRetorno);
                    }
                    else
                    {
                        // With an empty error body, the message falls back to the request message
                        // text.
                        retornoWS.mensagem = string.Format("Não foi possível consumir o Web Service {0}: {1}.", pMetodo, response.RequestMessage);
                    }
                    return retornoWS;
                }

                retornoWS.erro = false;
                
            }
            catch (Exception ex)
            {
                string message = ex.Message == null ? "" : ex.Message.ToString();
                string InnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", message, InnerException, StackTrace);
            }
            return retornoWS;
        }

        public TicketLog(ITransacao pTransacao)
        {
            transacao = pTransacao;
        }

        /// <summary>
        /// Builds the request, calls the search endpoint and passes each returned transaction to
        /// the import function. The database calls use the context of the constructor's
        /// transaction.
        /// </summary>
        public RetornoWS ImportarAbastecimento(Repositorio.DAL.Contexto.Transacao pTransacao, cadastrointegracao pCadastroIntegracao, string pUrl, DateTime pDataInicial, DateTime pDataFinal)
        {
            RetornoWS retornoWS = new RetornoWS();
            fnc_importar_abastecimento_ticketlog RetornoFuncao = null;

            try
            {
                string metodo = "ticketlog-servicos/ebs/transacaoVeiculo/search";

                // Montar Envio
                EnvImportarAbastecimento APIEnvio = MontarEnvio(pCadastroIntegracao, pDataInicial, pDataFinal);
                // Throws on HTTP or deserialization failure; the catch below turns that into the
                // returned error.
                RetImportarAbastecimento APIRetorno = ConsumirWebService(APIEnvio, pUrl + "/" + metodo, pCadastroIntegracao.token, "search");

                // A null reply, a missing list or an empty list skips the loop and returns a
                // result with no error set.
                if (APIRetorno != null && APIRetorno.transacoes != null && APIRetorno.transacoes.Count > 0)
                {
                    // Inside the loop, transacao is the web service row, so the field is reached
                    // through this.transacao.
                    foreach (var transacao in APIRetorno.transacoes)
                    {

                        // If a row's date cannot be converted, the exception ends the loop and the
                        // remaining rows are not imported.
                        RetornoFuncao = new fnc_importar_abastecimento_ticketlogFuncao(this.transacao.getContext()).Executar(
                                "", // CNPJ
                                "", // Serie
                                "", // Nota
                                Convert.ToDateTime(transacao.dataTransacao),
                                transacao.placa,
                                "", // Motorista    
                                "", // Produto
                                null, // Departamento
                                null, // Transportadora
                                null, // congregacao
                                null, // PelvivioImportacaoID
                                DateTime.Now, // Data da Importacao               
                                transacao.valorLitro,
                                transacao.litros,
                                transacao.valorTransacao,
                                null // numCartao
                            ); 

                        // A failed row does not stop the loop; each failure overwrites the
                        // message. With three rows where the first and third fail, only the third
                        // row's message is returned.
                        if (RetornoFuncao.erro)
                        {
                            retornoWS.erro = true;
                            retornoWS.mensagem = RetornoFuncao.mensagem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Monta Retorno
                string mensagem = ex.Message == null ? "" : ex.Message.ToString();
                string mensagemDetalhe = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};", mensagem, mensagemDetalhe, StackTrace);

                return retornoWS;
            }

            return retornoWS;
        }

        /// <summary>
        /// Fills the search body from the integration's codigotransportadora and the window's
        /// bounds. The remaining codes are fixed values.
        /// </summary>
        public EnvImportarAbastecimento MontarEnvio(cadastrointegracao pCadastroIntegracao, DateTime pDataInicial, DateTime pDataFinal)
        {
            CultureInfo culture = new CultureInfo("pt-BR");

            EnvImportarAbastecimento Envio = new EnvImportarAbastecimento()
            {
                codigoCliente = Convert.ToInt32(pCadastroIntegracao.codigotransportadora),
                codigoTipoCartao = 4,
                dataTransacaoInicial = pDataInicial.ToString("dd/MM/yyyy HH:mm", culture),
                dataTransacaoFinal = pDataFinal.ToString("dd/MM/yyyy HH:mm", culture),
                considerarTransacao = "T",
                ordem = "T",
                validacao = "N",
            };

            return Envio;
        }

        private RetImportarAbastecimento ConsumirWebService(object pJsonEnvio, string pUrl, string pToken, string pMetodo)
        {
            RetImportarAbastecimento Retorno = new RetImportarAbastecimento();

            // Waits for the asynchronous call on the current thread before reading Result.
            var request = ConsumirWS(pJsonEnvio, pMetodo, pToken, pUrl);
            while (!request.IsCompleted) ;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.MaxJsonLength = 500000000;  
            
            if ( request.Result != null)
            {
                // A failed call is passed to GravarJson and then raised as an exception carrying
                // its message.
                if (request.Result.erro)
                {
                    GravarJson(request.Result.jsonRetorno, request.Result.jsonEnvio, request.Result.mensagem);
                    throw new Exception("Processo Abortado!" + request.Result.mensagem);
                }

                try
                {
                    //Converte o JSON de entrada para o C# object
                    Retorno = serializer.Deserialize<RetImportarAbastecimento>(request.Result.jsonRetorno);
                    GravarJson(request.Result.jsonRetorno, request.Result.jsonEnvio, request.Result.mensagem);
                }
                catch (Exception ex) { throw new Exception("Processo Abortado!" + ex.Message, ex); };

                return Retorno;
            }
            return null;
        }

        public void GravarJson(string jsonRetorno, string jsonEnvio, string mensagem)
        {
        }

    }
}
