// Stand-in (substituto) do web service TelnetoIntegra ("praxiointegra"), chamado por
// Repositorio.Services.TaltaRix.TelnetoIntegra.TransmitirTelnetoIntegra (TaltaRix.QueryRemocaoLicenca.cs e TaltaRix.ConsultarNovasLicenca.cs):
// cadastro do cliente, fila de consultas SQL (queryrequest/queryresult) e licenças.
// Não é o serviço real: guarda o estado em memória; as chamadas de licença SEMPRE recusam.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs
{
    public class TelnetoIntegraServico : IServicoStub
    {
        #region Atributos
        private readonly Dictionary<string, int> clientes = new Dictionary<string, int>();
        private readonly HashSet<int> clientesConhecidos = new HashSet<int>();
        private readonly List<Dictionary<string, object>> filaQueries = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> queriesEntregues = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> resultados = new List<Dictionary<string, object>>();
        private Dictionary<string, object> ultimoQueryRequest;
        private int intervaloVerificaQueryPendente = 3;
        private int ultimoIdCliente;
        private long ultimoIdQuery;
        private int chamadasLicencaDisponivel;
        private int chamadasValidarToken;
        #endregion Atributos

        public string prefixo { get { return "/telnetointegra/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho.StartsWith("_"))
            {
                AtenderControle(pRequisicao, pCaminho);
                return;
            }

            if (pCaminho == "licenca/retornarlicencadisponivel") chamadasLicencaDisponivel++;
            if (pCaminho == "licenca/validartoken") chamadasValidarToken++;

            if (!pRequisicao.ExigirMetodo("POST"))
            {
                return;
            }

            string _Autorizacao = pRequisicao.request.Headers["Authorization"] ?? string.Empty;
            if (!_Autorizacao.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || _Autorizacao.Substring(7).Trim().Length == 0)
            {
                pRequisicao.ResponderTexto(401, "Token não informado (cabeçalho Authorization: Bearer <token>).");
                return;
            }

            var _Json = pRequisicao.CorpoJson();
            switch (pCaminho)
            {
                case "cliente/buscarcadastrocliente":
                    BuscarCadastroCliente(pRequisicao, _Json);
                    break;
                case "query/queryrequest":
                    QueryRequest(pRequisicao, _Json);
                    break;
                case "query/queryresult":
                    QueryResult(pRequisicao, _Json);
                    break;
                case "licenca/retornarlicencadisponivel":
                    pRequisicao.Responder(200, new
                    {
                        erro = true,
                        mensagem = "Nenhuma licença disponível para o cliente.",
                        idcliente = Requisicao.Campo(_Json, "idcliente"),
                        idclientenaoconfere = false,
                        produto = new object[0]
                    });
                    break;
                case "licenca/validartoken":
                    pRequisicao.Responder(200, new
                    {
                        erro = false,
                        mensagem = "Token não autorizado.",
                        autorizado = false,
                        idProd = Requisicao.Campo(_Json, "idProd"),
                        idCli = Requisicao.Campo(_Json, "idCli"),
                        cnpj = Requisicao.Campo(_Json, "cnpj")
                    });
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }

        private void AtenderControle(Requisicao pRequisicao, string pCaminho)
        {
            switch (pRequisicao.metodo + " " + pCaminho)
            {
                case "POST _queries":
                    EnfileirarQuery(pRequisicao);
                    break;
                case "POST _intervalo":
                    var _Corpo = pRequisicao.CorpoJson();
                    int? _Intervalo = LerInt(_Corpo != null ? Requisicao.Campo(_Corpo, "intervaloverificaquerypendente") : pRequisicao.corpo.Trim());
                    if (!_Intervalo.HasValue)
                    {
                        pRequisicao.ResponderTexto(400, "Esperado {\"intervaloverificaquerypendente\": N} ou N.");
                        break;
                    }
                    intervaloVerificaQueryPendente = _Intervalo.Value;
                    pRequisicao.Responder(200, new { intervaloverificaquerypendente = intervaloVerificaQueryPendente });
                    break;
                case "GET _queryrequests":
                    pRequisicao.Responder(200, ultimoQueryRequest);
                    break;
                case "GET _results":
                    pRequisicao.Responder(200, resultados);
                    break;
                case "GET _licencas":
                    pRequisicao.Responder(200, new { retornarlicencadisponivel = chamadasLicencaDisponivel, validartoken = chamadasValidarToken });
                    break;
                case "GET _clientes":
                    pRequisicao.Responder(200, clientes.Select(x => new { idcliente = x.Value, cnpj = x.Key.Split(',') }).ToList());
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender

        #region Cliente e query
        private void BuscarCadastroCliente(Requisicao pRequisicao, Dictionary<string, object> pJson)
        {
            var _Cnpjs = (Requisicao.Campo(pJson, "cnpj") as IEnumerable ?? new object[0]).Cast<object>()
                .Select(x => Convert.ToString(x, CultureInfo.InvariantCulture).Trim())
                .Where(x => x.Length > 0)
                .Distinct()
                .OrderBy(x => x, StringComparer.Ordinal)
                .ToList();
            if (_Cnpjs.Count == 0)
            {
                pRequisicao.Responder(200, new { erro = true, mensagem = "Nenhum CNPJ informado.", idcliente = (int?)null });
                return;
            }

            string _Chave = string.Join(",", _Cnpjs);
            int _IdCliente;
            if (!clientes.TryGetValue(_Chave, out _IdCliente))
            {
                do
                {
                    _IdCliente = ++ultimoIdCliente;
                }
                while (clientesConhecidos.Contains(_IdCliente));
                clientes[_Chave] = _IdCliente;
                clientesConhecidos.Add(_IdCliente);
            }
            pRequisicao.Responder(200, new { erro = false, idcliente = _IdCliente });
        }

        private void QueryRequest(Requisicao pRequisicao, Dictionary<string, object> pJson)
        {
            ultimoQueryRequest = pJson;
            int? _IdCliente = LerInt(Requisicao.Campo(pJson, "idcliente"));
            if (!_IdCliente.HasValue || !clientesConhecidos.Contains(_IdCliente.Value))
            {
                pRequisicao.Responder(200, new { erro = true, mensagem = "Cliente não cadastrado.", intervaloverificaquerypendente = intervaloVerificaQueryPendente });
                return;
            }

            var _Entregar = filaQueries.Where(x => (int)x["idcliente"] == _IdCliente.Value).ToList();
            filaQueries.RemoveAll(_Entregar.Contains);
            queriesEntregues.AddRange(_Entregar);

            pRequisicao.Responder(200, new
            {
                erro = false,
                intervaloverificaquerypendente = intervaloVerificaQueryPendente,
                querylistrequest = _Entregar.Select(x => x.Where(y => y.Key != "idcliente").ToDictionary(y => y.Key, y => y.Value)).ToList()
            });
        }

        private void QueryResult(Requisicao pRequisicao, Dictionary<string, object> pJson)
        {
            if (pJson == null)
            {
                pRequisicao.Responder(200, new { erro = true, mensagem = "O corpo da requisição não é um objeto JSON." });
                return;
            }
            resultados.Add(pJson);

            int? _IdCliente = LerInt(Requisicao.Campo(pJson, "idcliente"));
            bool _Entregue = queriesEntregues.Any(x => (int)x["idcliente"] == _IdCliente
                                                       && Equals(LerLong(x["idsolicitacaoquery"]), LerLong(Requisicao.Campo(pJson, "idsolicitacaoquery")))
                                                       && Equals(LerLong(x["idsolicitacaoqueryhorario"]), LerLong(Requisicao.Campo(pJson, "idsolicitacaoqueryhorario")))
                                                       && Equals(LerLong(x["idsolicitacaoqueryhorariostatus"]), LerLong(Requisicao.Campo(pJson, "idsolicitacaoqueryhorariostatus"))));
            if (!_Entregue)
            {
                pRequisicao.Responder(200, new { erro = true, mensagem = "Solicitação de query não encontrada para o cliente." });
                return;
            }
            pRequisicao.Responder(200, new { erro = false });
        }

        /// <summary>
        /// Controle: {"idcliente":N,"sql":"texto","paginar":0|1,"quantidaderegistropagina":N,"timeout":N}.
        /// </summary>
        private void EnfileirarQuery(Requisicao pRequisicao)
        {
            var _Json = pRequisicao.CorpoJson();
            int? _IdCliente = LerInt(Requisicao.Campo(_Json, "idcliente"));
            string _Sql = Requisicao.Campo(_Json, "sql") as string;
            int _Paginar = LerInt(Requisicao.Campo(_Json, "paginar")) ?? 0;
            int _QuantidadePagina = LerInt(Requisicao.Campo(_Json, "quantidaderegistropagina")) ?? 0;
            if (!_IdCliente.HasValue || string.IsNullOrEmpty(_Sql) || (_Paginar == 1 && _QuantidadePagina <= 0))
            {
                pRequisicao.ResponderTexto(400, "Esperado {idcliente, sql, paginar, quantidaderegistropagina (> 0 quando paginar = 1), timeout}.");
                return;
            }

            ultimoIdQuery++;
            var _Query = new Dictionary<string, object>
            {
                { "idcliente", _IdCliente.Value },
                { "idsolicitacaoquery", ultimoIdQuery },
                { "idsolicitacaoqueryhorario", 100 + ultimoIdQuery },
                { "idsolicitacaoqueryhorariostatus", 1000 + ultimoIdQuery },
                { "query", Convert.ToBase64String(Encoding.UTF8.GetBytes(_Sql)) },
                { "timeout", LerInt(Requisicao.Campo(_Json, "timeout")) ?? 60 },
                { "paginar", _Paginar },
                { "quantidaderegistropagina", _QuantidadePagina }
            };
            clientesConhecidos.Add(_IdCliente.Value);
            filaQueries.Add(_Query);
            pRequisicao.Responder(200, _Query);
        }

        private static int? LerInt(object pValor)
        {
            int _Valor;
            return (pValor != null && int.TryParse(Convert.ToString(pValor, CultureInfo.InvariantCulture), out _Valor) ? _Valor : (int?)null);
        }

        private static long? LerLong(object pValor)
        {
            long _Valor;
            return (pValor != null && long.TryParse(Convert.ToString(pValor, CultureInfo.InvariantCulture), out _Valor) ? _Valor : (long?)null);
        }
        #endregion Cliente e query
    }
}
