// Stand-in (substituto) da API REST de pneus da Aferineu (prefixo /aferineu/), chamada por
// Repositorio.Services.IxlaNorWS.IntegracaoPneu.Aferineu.Aferineu (base = integracaopneu_urlwebservice.urlproducao).
// Não é o serviço real: confere o JWT (HS256 com a chave do parceiro, claim "customer", validade) e o cabeçalho Partner,
// guarda em memória filiais, marcas, modelos, pneus, veículos e as posições dos pneus, e responde as listas a partir do
// que guarda. Controles de teste: POST _parceiros {partner, chave}; POST _catalogos {carTypes, tireDiscardReasons,
// tireTransferReasons}; POST _collects {tire, lib, calibragem, sulcoone..sulcofour, created_at, user}; GET _estado.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Stubs
{
    /// <summary>
    /// Paths whose first segment starts with an underscore go to Controle without authentication,
    /// while every other call must pass Autenticar, which also stores the token's customer in
    /// clienteAtual for later use as the user on each transfer. Authenticated GETs with one segment
    /// return pages built by Paginar. POSTs of resource/eid create or replace a record through
    /// Gravar. POSTs under cars/{eid}/ go to Movimentar, which uses Transferir to change a tire's
    /// car and position and append a transfer record. Records refer to one another by eid, so
    /// partners must be registered first, car types loaded through _catalogos before cars, and
    /// organizations created before tires.
    /// </summary>
    public class AferineuApi : IServicoStub
    {
        #region Atributos
        private readonly Dictionary<string, string> parceiros = new Dictionary<string, string>();
        private List<Dictionary<string, object>> tiposVeiculo = new List<Dictionary<string, object>>();
        private List<Dictionary<string, object>> motivosDescarte = new List<Dictionary<string, object>>();
        private List<Dictionary<string, object>> motivosTroca = new List<Dictionary<string, object>>();
        private readonly Dictionary<string, Dictionary<string, object>> filiais = new Dictionary<string, Dictionary<string, object>>();
        private readonly Dictionary<string, Dictionary<string, object>> marcas = new Dictionary<string, Dictionary<string, object>>();
        private readonly Dictionary<string, Dictionary<string, object>> modelos = new Dictionary<string, Dictionary<string, object>>();
        private readonly Dictionary<string, Dictionary<string, object>> pneus = new Dictionary<string, Dictionary<string, object>>();
        private readonly Dictionary<string, Dictionary<string, object>> veiculos = new Dictionary<string, Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> transferencias = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> afericoes = new List<Dictionary<string, object>>();
        private string clienteAtual;
        #endregion Atributos

        public string prefixo { get { return "/aferineu/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            string[] _Partes = pCaminho.Split('/');
            if (_Partes[0].StartsWith("_"))
            {
                Controle(pRequisicao, _Partes[0]);
                return;
            }

            string _Erro = Autenticar(pRequisicao);
            if (_Erro != null)
            {
                pRequisicao.Responder(401, new { message = _Erro });
                return;
            }

            string _Recurso = _Partes[0];
            if (pRequisicao.metodo == "GET" && _Partes.Length == 1)
            {
                Listar(pRequisicao, _Recurso);
            }
            else if (pRequisicao.metodo == "POST" && _Partes.Length == 2)
            {
                Gravar(pRequisicao, _Recurso, _Partes[1], pRequisicao.CorpoJson());
            }
            else if (pRequisicao.metodo == "POST" && _Recurso == "cars" && _Partes.Length >= 3)
            {
                Movimentar(pRequisicao, _Partes, pRequisicao.CorpoJson());
            }
            else
            {
                pRequisicao.NaoEncontrado();
            }
        }
        #endregion Atender

        #region Autenticação
        private string Autenticar(Requisicao pRequisicao)
        {
            string _Parceiro = pRequisicao.request.Headers["Partner"];
            string _Chave;
            if (string.IsNullOrEmpty(_Parceiro) || !parceiros.TryGetValue(_Parceiro, out _Chave))
                return "Parceiro não reconhecido.";

            string _Autorizacao = pRequisicao.request.Headers["Authorization"] ?? string.Empty;
            if (!_Autorizacao.StartsWith("Bearer "))
                return "Token não informado.";
            string[] _Token = _Autorizacao.Substring(7).Trim().Split('.');
            if (_Token.Length != 3)
                return "Token inválido.";

            using (var _Hmac = new HMACSHA256(Encoding.ASCII.GetBytes(_Chave)))
            {
                string _Assinatura = Base64Url(_Hmac.ComputeHash(Encoding.ASCII.GetBytes(_Token[0] + "." + _Token[1])));
                if (_Assinatura != _Token[2])
                    return "Assinatura do token inválida.";
            }

            var _Conteudo = Requisicao.Json.DeserializeObject(Encoding.UTF8.GetString(DeBase64Url(_Token[1]))) as Dictionary<string, object>;
            string _Cliente = Requisicao.Campo(_Conteudo, "customer") as string;
            object _Exp = Requisicao.Campo(_Conteudo, "exp");
            if (string.IsNullOrEmpty(_Cliente))
                return "Token sem cliente (customer).";
            if (_Exp == null || Convert.ToInt64(_Exp) < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                return "Token expirado.";
            clienteAtual = _Cliente;
            return null;
        }

        private static string Base64Url(byte[] pBytes)
        {
            return Convert.ToBase64String(pBytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static byte[] DeBase64Url(string pTexto)
        {
            string _Texto = pTexto.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(_Texto + new string('=', (4 - _Texto.Length % 4) % 4));
        }
        #endregion Autenticação

        #region Listas
        private void Listar(Requisicao pRequisicao, string pRecurso)
        {
            var _Query = pRequisicao.request.QueryString;
            int _Tamanho = Inteiro(_Query["size"]) ?? 20;
            int _Pagina = Inteiro(_Query["page"]) ?? 1;
            switch (pRecurso)
            {
                case "car-types":
                    pRequisicao.Responder(200, Paginar("carTypes", tiposVeiculo, _Tamanho, _Pagina));
                    break;
                case "tire-discard-reasons":
                    pRequisicao.Responder(200, Paginar("tireDiscardReasons", motivosDescarte, _Tamanho, _Pagina));
                    break;
                case "tire-transfers-reasons":
                    pRequisicao.Responder(200, Paginar("tireTransferReasons", motivosTroca, _Tamanho, _Pagina));
                    break;
                case "organizations":
                    pRequisicao.Responder(200, Paginar("organizations", filiais.Values.ToList(), _Tamanho, _Pagina));
                    break;
                case "tire-brands":
                    pRequisicao.Responder(200, Paginar("tireBrands", marcas.Values.ToList(), _Tamanho, _Pagina));
                    break;
                case "tire-models":
                    pRequisicao.Responder(200, Paginar("tireModels", modelos.Values.Select(Modelo).ToList(), _Tamanho, _Pagina));
                    break;
                case "tires":
                    string _Carro = _Query["car"];
                    var _Pneus = pneus.Values.Where(p => _Carro == null || (string)p["car"] == _Carro).Select(PneuCompleto).ToList();
                    pRequisicao.Responder(200, Paginar("tires", _Pneus, _Tamanho, _Pagina));
                    break;
                case "collects":
                    DateTime? _Inicio = Data(_Query["startsWhen"]);
                    DateTime? _Fim = Data(_Query["endsWhen"]);
                    var _Afericoes = afericoes.Where(a => (_Inicio == null || Data((string)a["created_at"]) >= _Inicio)
                                                       && (_Fim == null || Data((string)a["created_at"]) <= _Fim)).ToList();
                    pRequisicao.Responder(200, Paginar("collects", _Afericoes, _Tamanho, _Pagina));
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }

        private static Dictionary<string, object> Paginar(string pNome, List<Dictionary<string, object>> pLista, int pTamanho, int pPagina)
        {
            int _Paginas = Math.Max(1, (pLista.Count + pTamanho - 1) / pTamanho);
            return new Dictionary<string, object>
            {
                { "page", pPagina },
                { "pages", _Paginas },
                { pNome, pLista.Skip((pPagina - 1) * pTamanho).Take(pTamanho).ToList() }
            };
        }
        #endregion Listas

        #region Cadastros
        private void Gravar(Requisicao pRequisicao, string pRecurso, string pEid, Dictionary<string, object> pCorpo)
        {
            if (pCorpo == null)
            {
                pRequisicao.Responder(400, new { message = "O corpo não é um objeto JSON." });
                return;
            }
            string _Erro = null;
            Dictionary<string, object> _Resposta = null;
            switch (pRecurso)
            {
                case "organizations":
                    _Erro = Exigir(pCorpo, "name");
                    if (_Erro == null)
                        _Resposta = filiais[pEid] = new Dictionary<string, object> { { "eid", pEid }, { "name", pCorpo["name"] }, { "logo", Requisicao.Campo(pCorpo, "logo") } };
                    break;
                case "tire-brands":
                    _Erro = Exigir(pCorpo, "name");
                    if (_Erro == null)
                        _Resposta = marcas[pEid] = new Dictionary<string, object> { { "eid", pEid }, { "name", pCorpo["name"] } };
                    break;
                case "tire-models":
                    string _Marca = Eid(pCorpo, "tire_brand");
                    _Erro = Exigir(pCorpo, "name") ?? (_Marca != null && !marcas.ContainsKey(_Marca) ? "Marca " + _Marca + " não encontrada." : null);
                    if (_Erro == null)
                    {
                        modelos[pEid] = new Dictionary<string, object> { { "eid", pEid }, { "name", pCorpo["name"] }, { "brand", _Marca } };
                        _Resposta = Modelo(modelos[pEid]);
                    }
                    break;
                case "tires":
                    _Erro = GravarPneu(pEid, pCorpo, out _Resposta);
                    break;
                case "cars":
                    string _Tipo = Eid(pCorpo, "car_type");
                    _Erro = Exigir(pCorpo, "plate") ?? (TipoVeiculo(_Tipo) == null ? "Tipo de veículo " + _Tipo + " não encontrado." : null);
                    if (_Erro == null)
                        _Resposta = veiculos[pEid] = new Dictionary<string, object>
                        {
                            { "eid", pEid }, { "plate", pCorpo["plate"] }, { "prefix", Requisicao.Campo(pCorpo, "prefix") },
                            { "kilometer", Requisicao.Campo(pCorpo, "kilometer") }, { "car_type", TipoVeiculo(_Tipo) }
                        };
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    return;
            }
            if (_Erro != null)
                pRequisicao.Responder(422, new { message = _Erro });
            else
                pRequisicao.Responder(200, _Resposta);
        }

        private string GravarPneu(string pEid, Dictionary<string, object> pCorpo, out Dictionary<string, object> pResposta)
        {
            pResposta = null;
            string _Filial = Eid(pCorpo, "organization");
            string _Modelo = Eid(pCorpo, "tire_model");
            string _Erro = Exigir(pCorpo, "number");
            if (_Erro == null && (_Filial == null || !filiais.ContainsKey(_Filial)))
                _Erro = "Organização " + _Filial + " não encontrada.";
            if (_Erro == null && _Modelo != null && !modelos.ContainsKey(_Modelo))
                _Erro = "Modelo " + _Modelo + " não encontrado.";
            if (_Erro != null)
                return _Erro;

            Dictionary<string, object> _Anterior;
            pneus.TryGetValue(pEid, out _Anterior);
            pneus[pEid] = new Dictionary<string, object>
            {
                { "eid", pEid }, { "number", pCorpo["number"] }, { "organization", _Filial }, { "model", _Modelo },
                { "status", Eid(pCorpo, "tire_status") ?? "3" }, { "dot", Requisicao.Campo(pCorpo, "dot") },
                { "car", _Anterior == null ? null : _Anterior["car"] }, { "position", _Anterior == null ? null : _Anterior["position"] }
            };
            pResposta = new Dictionary<string, object>
            {
                { "number", pCorpo["number"] }, { "organization", new { eid = _Filial } }, { "car", null },
                { "tire_status", new { eid = pneus[pEid]["status"] } }, { "tire_model", new { eid = _Modelo } }, { "position", null },
                { "dot", pneus[pEid]["dot"] }, { "grooves", null }
            };
            return null;
        }
        #endregion Cadastros

        #region Movimentos
        private void Movimentar(Requisicao pRequisicao, string[] pPartes, Dictionary<string, object> pCorpo)
        {
            Dictionary<string, object> _Veiculo;
            if (!veiculos.TryGetValue(pPartes[1], out _Veiculo))
            {
                pRequisicao.Responder(404, new { message = "Veículo " + pPartes[1] + " não encontrado." });
                return;
            }
            int? _Motivo = Inteiro(Convert.ToString(Requisicao.Campo(pCorpo, "reason")));
            string _Acao = pPartes[2];
            Dictionary<string, object> _Pneu = null;
            if (pPartes.Length == 4 && !pneus.TryGetValue(pPartes[3], out _Pneu))
            {
                pRequisicao.Responder(404, new { message = "Pneu " + pPartes[3] + " não encontrado." });
                return;
            }

            if (_Acao == "include-tire" && _Pneu != null)
            {
                int? _Posicao = Inteiro(Convert.ToString(Requisicao.Campo(pCorpo, "position")));
                string _Erro = (_Posicao == null || DescricaoPosicao(_Veiculo, _Posicao.Value) == null ? "Posição inválida para o tipo do veículo." : null)
                    ?? (pneus.Values.Any(p => (string)p["car"] == pPartes[1] && (int?)p["position"] == _Posicao) ? "Posição já ocupada." : null)
                    ?? ((string)_Pneu["car"] != null ? "Pneu já está em um veículo." : null);
                if (_Erro != null)
                {
                    pRequisicao.Responder(422, new { message = _Erro });
                    return;
                }
                pRequisicao.Responder(200, Transferir(_Pneu, pPartes[1], _Posicao, _Motivo, "Inclusão"));
            }
            else if (_Acao == "remove-tire" && _Pneu != null)
            {
                if ((string)_Pneu["car"] != pPartes[1])
                {
                    pRequisicao.Responder(422, new { message = "Pneu não está no veículo." });
                    return;
                }
                pRequisicao.Responder(200, Transferir(_Pneu, null, null, _Motivo, "Remoção"));
            }
            else if (_Acao == "change-tire" && pPartes.Length == 3)
            {
                Dictionary<string, object> _Pneu1, _Pneu2;
                pneus.TryGetValue(Requisicao.Campo(pCorpo, "tire1") as string ?? string.Empty, out _Pneu1);
                pneus.TryGetValue(Requisicao.Campo(pCorpo, "tire2") as string ?? string.Empty, out _Pneu2);
                if (_Pneu1 == null || _Pneu2 == null || ((string)_Pneu1["car"] != pPartes[1] && (string)_Pneu2["car"] != pPartes[1]))
                {
                    pRequisicao.Responder(422, new { message = "Pneus da troca não encontrados no veículo." });
                    return;
                }
                string _Carro1 = (string)_Pneu1["car"];
                int? _Posicao1 = (int?)_Pneu1["position"];
                var _Troca1 = Transferir(_Pneu1, (string)_Pneu2["car"], (int?)_Pneu2["position"], _Motivo, "Troca");
                var _Troca2 = Transferir(_Pneu2, _Carro1, _Posicao1, _Motivo, "Troca");
                pRequisicao.Responder(200, new Dictionary<string, object> { { "TireTransfers", new List<object> { _Troca1, _Troca2 } } });
            }
            else
            {
                pRequisicao.NaoEncontrado();
            }
        }

        private Dictionary<string, object> Transferir(Dictionary<string, object> pPneu, string pCarro, int? pPosicao, int? pMotivo, string pTipo)
        {
            string _CarroAnterior = (string)pPneu["car"];
            int? _PosicaoAnterior = (int?)pPneu["position"];
            pPneu["car"] = pCarro;
            pPneu["position"] = pPosicao;
            var _Motivo = motivosTroca.FirstOrDefault(m => Convert.ToString(m["eid"]) == Convert.ToString(pMotivo));
            var _Transferencia = new Dictionary<string, object>
            {
                { "eid", (transferencias.Count + 1).ToString() },
                { "old_car_type_id", _CarroAnterior == null ? null : Inteiro((string)TipoDoCarro(_CarroAnterior)["eid"]) },
                { "old_tire_position", _PosicaoAnterior },
                { "new_car_type_id", pCarro == null ? null : Inteiro((string)TipoDoCarro(pCarro)["eid"]) },
                { "new_tire_position", pPosicao },
                { "created_at", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z" },
                { "organization", Filial((string)pPneu["organization"]) },
                { "old_car", Carro(_CarroAnterior) },
                { "new_car", Carro(pCarro) },
                { "user", new { eid = clienteAtual, user_name = clienteAtual } },
                { "tire", new Dictionary<string, object> { { "eid", pPneu["eid"] }, { "number", pPneu["number"] }, { "tire_status", Status(pPneu) }, { "tire_model", pPneu["model"] == null ? null : Modelo(modelos[(string)pPneu["model"]]) } } },
                { "reason", new { eid = pMotivo ?? 0, description = _Motivo == null ? null : _Motivo["description"] } },
                { "tire_transfer_type", new { eid = pTipo == "Inclusão" ? "1" : pTipo == "Remoção" ? "2" : "3", description = pTipo } }
            };
            transferencias.Add(_Transferencia);
            return _Transferencia;
        }
        #endregion Movimentos

        #region Controles de teste
        private void Controle(Requisicao pRequisicao, string pControle)
        {
            var _Corpo = pRequisicao.CorpoJson();
            switch (pControle)
            {
                case "_parceiros":
                    if (!pRequisicao.ExigirMetodo("POST")) return;
                    parceiros[(string)Requisicao.Campo(_Corpo, "partner")] = (string)Requisicao.Campo(_Corpo, "chave");
                    pRequisicao.Responder(200, new { parceiros = parceiros.Count });
                    break;
                case "_catalogos":
                    if (!pRequisicao.ExigirMetodo("POST")) return;
                    tiposVeiculo = Lista(_Corpo, "carTypes") ?? tiposVeiculo;
                    motivosDescarte = Lista(_Corpo, "tireDiscardReasons") ?? motivosDescarte;
                    motivosTroca = Lista(_Corpo, "tireTransferReasons") ?? motivosTroca;
                    pRequisicao.Responder(200, new { carTypes = tiposVeiculo.Count, tireDiscardReasons = motivosDescarte.Count, tireTransferReasons = motivosTroca.Count });
                    break;
                case "_collects":
                    if (!pRequisicao.ExigirMetodo("POST")) return;
                    Dictionary<string, object> _Pneu;
                    if (!pneus.TryGetValue(Requisicao.Campo(_Corpo, "tire") as string ?? string.Empty, out _Pneu) || _Pneu["car"] == null)
                    {
                        pRequisicao.Responder(422, new { message = "Pneu não encontrado ou fora de veículo." });
                        return;
                    }
                    var _Afericao = new Dictionary<string, object> { { "eid", "C" + (afericoes.Count + 1) } };
                    foreach (string _Medida in new[] { "lib", "calibragem", "sulcoone", "sulcotwo", "sulcotree", "sulcofour" })
                        _Afericao[_Medida] = Requisicao.Campo(_Corpo, _Medida);
                    _Afericao["created_at"] = Requisicao.Campo(_Corpo, "created_at") ?? DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z";
                    _Afericao["organization"] = Filial((string)_Pneu["organization"]);
                    string _Usuario = Requisicao.Campo(_Corpo, "user") as string ?? "aferidor";
                    _Afericao["user"] = new { eid = _Usuario, user_name = _Usuario };
                    _Afericao["car"] = Carro((string)_Pneu["car"]);
                    _Afericao["tire"] = new Dictionary<string, object> { { "eid", _Pneu["eid"] }, { "number", _Pneu["number"] }, { "tire_status", Status(_Pneu) } };
                    _Afericao["position"] = new { position = _Pneu["position"], description = DescricaoPosicao(veiculos[(string)_Pneu["car"]], (int)_Pneu["position"]) };
                    afericoes.Add(_Afericao);
                    pRequisicao.Responder(200, _Afericao);
                    break;
                case "_estado":
                    pRequisicao.Responder(200, new
                    {
                        filiais = filiais.Values, marcas = marcas.Values, modelos = modelos.Values, veiculos = veiculos.Values,
                        pneus = pneus.Values, transferencias, cliente = clienteAtual
                    });
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Controles de teste

        #region Auxiliares
        private Dictionary<string, object> PneuCompleto(Dictionary<string, object> pPneu)
        {
            string _Carro = (string)pPneu["car"];
            return new Dictionary<string, object>
            {
                { "eid", pPneu["eid"] }, { "number", pPneu["number"] }, { "dot", pPneu["dot"] },
                { "organization", Filial((string)pPneu["organization"]) }, { "car", Carro(_Carro) }, { "tire_status", Status(pPneu) },
                { "position", _Carro == null ? null : new { position = pPneu["position"], description = DescricaoPosicao(veiculos[_Carro], (int)pPneu["position"]) } }
            };
        }

        private Dictionary<string, object> Modelo(Dictionary<string, object> pModelo)
        {
            string _Marca = (string)pModelo["brand"];
            return new Dictionary<string, object> { { "eid", pModelo["eid"] }, { "name", pModelo["name"] }, { "tire_brand", _Marca == null ? null : marcas[_Marca] } };
        }

        private object Filial(string pEid)
        {
            return pEid == null || !filiais.ContainsKey(pEid) ? null : new { eid = pEid, name = filiais[pEid]["name"] };
        }

        private object Carro(string pEid)
        {
            if (pEid == null)
                return null;
            var _Veiculo = veiculos[pEid];
            var _Tipo = TipoDoCarro(pEid);
            return new
            {
                eid = pEid, plate = _Veiculo["plate"], prefix = _Veiculo["prefix"],
                car_type = new { eid = _Tipo["eid"], description = _Tipo["description"], traccion = _Tipo["traccion"], total_tires = TotalPneus(_Tipo) }
            };
        }

        private Dictionary<string, object> TipoDoCarro(string pEid)
        {
            return (Dictionary<string, object>)veiculos[pEid]["car_type"];
        }

        private Dictionary<string, object> TipoVeiculo(string pEid)
        {
            return tiposVeiculo.FirstOrDefault(t => Convert.ToString(t["eid"]) == pEid);
        }

        private static int TotalPneus(Dictionary<string, object> pTipo)
        {
            object _Total = Requisicao.Campo(pTipo, "total_tires");
            return _Total != null ? Convert.ToInt32(_Total) : ((Requisicao.Campo(pTipo, "car_type_tires") as object[])?.Length ?? 0);
        }

        /// <summary>Descrição da posição no tipo do veículo (car_type_tires ou 1..total_tires); null se a posição não existe.</summary>
        private string DescricaoPosicao(Dictionary<string, object> pVeiculo, int pPosicao)
        {
            var _Tipo = (Dictionary<string, object>)pVeiculo["car_type"];
            var _Posicoes = Requisicao.Campo(_Tipo, "car_type_tires") as object[];
            if (_Posicoes != null)
                return _Posicoes.Cast<Dictionary<string, object>>().Where(p => Convert.ToInt32(p["position"]) == pPosicao).Select(p => (string)p["description"]).FirstOrDefault();
            return pPosicao >= 1 && pPosicao <= TotalPneus(_Tipo) ? "Posição " + pPosicao : null;
        }

        private static object Status(Dictionary<string, object> pPneu)
        {
            int _Status = Inteiro(Convert.ToString(pPneu["status"])) ?? 3;
            return new { eid = _Status, description = _Status == 2 ? "Em uso" : "Em estoque" };
        }

        private static string Exigir(Dictionary<string, object> pCorpo, string pCampo)
        {
            return string.IsNullOrEmpty(Convert.ToString(Requisicao.Campo(pCorpo, pCampo))) ? "O campo " + pCampo + " é obrigatório." : null;
        }

        private static string Eid(Dictionary<string, object> pCorpo, string pCampo)
        {
            var _Objeto = Requisicao.Campo(pCorpo, pCampo) as Dictionary<string, object>;
            object _Eid = Requisicao.Campo(_Objeto, "eid");
            return _Eid == null ? null : Convert.ToString(_Eid, CultureInfo.InvariantCulture);
        }

        private static List<Dictionary<string, object>> Lista(Dictionary<string, object> pCorpo, string pCampo)
        {
            var _Lista = Requisicao.Campo(pCorpo, pCampo) as object[];
            return _Lista == null ? null : _Lista.Cast<Dictionary<string, object>>().ToList();
        }

        private static int? Inteiro(string pTexto)
        {
            int _Valor;
            return int.TryParse(pTexto, out _Valor) ? _Valor : (int?)null;
        }

        private static DateTime? Data(string pTexto)
        {
            DateTime _Data;
            return DateTime.TryParse((pTexto ?? string.Empty).TrimEnd('Z'), CultureInfo.InvariantCulture, DateTimeStyles.None, out _Data) ? _Data : (DateTime?)null;
        }
        #endregion Auxiliares
    }
}
