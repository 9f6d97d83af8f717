// Stand-in (substituto) do serviço SOAP EDIWS de PEF (DrateVio/EDIWS/PEF.asmx, document/literal, namespace DrateVio),
// chamado pelo cliente Services.WS.PEF.PEF que Repositorio.Services.IxlaNorWS.PEF.PEF usa.
// Não é o serviço real: guarda em memória os contratos de frete e adiantamentos enviados, as parcelas (semeadas por
// POST _parcelas com [{grupo, empresa, filial, unidade, sequencia, usuarioMark}]), as rotas e as tags, e responde a
// situação de cada um; uma operação sobre o que não existe (ou numa situação que não a permite) volta Sucesso = false,
// SituacaoEnvio 2. GET _contratos e _parcelas mostram o estado; POST _contratos {"g/e/seq": "PENDENTE"} semeia contratos,
// POST _tags {"numero da tag": "placa"} semeia tags. Uma rota incluída recebe o código ROTA<n>; o valor do vale-pedágio
// de uma rota incluída é 5,40 por eixo (os dígitos da categoria; 2 sem eles) em (trajeto % 5) + 1 praças, em dobro
// com pIdaVolta 1. O RNTRC de um cadastro com CPF (11 dígitos) ou CNPJ (14) está ATIVO.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Stubs
{
    public class PefEdiws : IServicoStub
    {
        #region Atributos
        private static readonly XNamespace Ns = SoapDrateVio.Namespace;
        /// <summary>Contratos de frete e adiantamentos avulsos, por "grupo/empresa/sequenciaPEF": situação.</summary>
        private readonly Dictionary<string, string> contratos = new Dictionary<string, string>();
        private readonly Dictionary<string, Dictionary<string, object>> parcelas = new Dictionary<string, Dictionary<string, object>>();
        /// <summary>Rotas incluídas: "administradora/trajeto" -> código da rota.</summary>
        private readonly Dictionary<string, string> rotas = new Dictionary<string, string>();
        /// <summary>Tags aderidas: número da tag -> placa.</summary>
        private readonly Dictionary<string, string> tags = new Dictionary<string, string>();
        #endregion Atributos

        public string prefixo { get { return "/DrateVio/EDIWS/PEF.asmx"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_contratos")
            {
                if (pRequisicao.metodo == "POST")
                    foreach (var _Semeado in pRequisicao.CorpoJson() ?? new Dictionary<string, object>()) contratos[_Semeado.Key] = Convert.ToString(_Semeado.Value);
                pRequisicao.Responder(200, contratos);
                return;
            }
            if (pCaminho == "_tags")
            {
                if (!pRequisicao.ExigirMetodo("POST")) return;
                foreach (var _Semeada in pRequisicao.CorpoJson() ?? new Dictionary<string, object>()) tags[_Semeada.Key] = Convert.ToString(_Semeada.Value);
                pRequisicao.Responder(200, tags);
                return;
            }
            if (pCaminho == "_parcelas")
            {
                if (pRequisicao.metodo == "GET")
                {
                    pRequisicao.Responder(200, parcelas.Values.ToList());
                    return;
                }
                foreach (Dictionary<string, object> _Semeada in ((System.Collections.IList)Requisicao.Json.DeserializeObject(pRequisicao.corpo)))
                {
                    _Semeada["situacao"] = 1;
                    parcelas[Chave(_Semeada["grupo"], _Semeada["empresa"], _Semeada["filial"], _Semeada["unidade"], _Semeada["sequencia"])] = _Semeada;
                }
                pRequisicao.Responder(200, new { parcelas = parcelas.Count });
                return;
            }
            if (pCaminho.Length > 0)
            {
                pRequisicao.NaoEncontrado();
                return;
            }

            string _Nome;
            Dictionary<string, string> _Parametros;
            if (!SoapDrateVio.Ler(pRequisicao, out _Nome, out _Parametros)) return;
            Func<string, string> _P = n => _Parametros.ContainsKey(n) ? _Parametros[n] : null;
            string _Contrato = Chave(_P("pGrupo"), _P("pEmpresa"), _P("pSequenciaPEF"));
            string _Unidade = Chave(_P("pGrupo"), _P("pEmpresa"), _P("pFilial"), _P("pUnidade"));
            string _Parcela = _Unidade + "/" + _P("pSequencia");
            string _Rota = Chave(_P("pAdministradora"), _P("pTrajeto"));
            object _Resultado;
            switch (_Nome)
            {
                case "EnviarContratoFrete": _Resultado = MudarContrato(_Contrato, "ENVIADO", null, "CANCELADO"); break;
                case "EnviarPagamentoAvulso": _Resultado = MudarContrato(_Contrato, "ADIANTAMENTO", null, "CANCELADO"); break;
                case "CancelarContratoFrete":
                    _Resultado = string.IsNullOrWhiteSpace(_P("pMotivoCancelamento")) ? Retorno(false, "Motivo do cancelamento não informado.")
                                 : MudarContrato(_Contrato, "CANCELADO", new[] { "ENVIADO", "LIBERADO", "INTERROMPIDO", "PENDENTE" }); break;
                case "InterromperContratoFrete":
                    _Resultado = string.IsNullOrWhiteSpace(_P("pMotivoInterromper")) ? Retorno(false, "Motivo da interrupção não informado.")
                                 : MudarContrato(_Contrato, "INTERROMPIDO", new[] { "ENVIADO", "LIBERADO" }); break;
                case "LiberarViagemContratoFrete": _Resultado = MudarContrato(_Contrato, "LIBERADO", new[] { "ENVIADO" }); break;
                case "EncerrarContratoFrete": _Resultado = MudarContrato(_Contrato, "ENCERRADO", new[] { "ENVIADO", "LIBERADO", "INTERROMPIDO" }); break;
                case "ConsultarContratoFrete":
                case "AtualizarContratoFrete":
                case "RetificarContratoFrete":
                case "AlterarValoresContratoFrete":
                    _Resultado = MudarContrato(_Contrato, null, new[] { "ENVIADO", "LIBERADO", "INTERROMPIDO", "ADIANTAMENTO" }); break;
                case "ContratoFretePDF":
                    _Resultado = !contratos.ContainsKey(_Contrato) ? Retorno(false, "Contrato de frete " + _Contrato + " não encontrado.")
                                 : Retorno(true, string.Format("PDF do contrato de frete {0} ({1}), documento de viagem {2}.", _Contrato, contratos[_Contrato], _P("pDocumentoViagem"))); break;
                case "EnviarContratosFretePendentes":
                    _Resultado = contratos.Where(c => c.Key.StartsWith(Chave(_P("pGrupo"), _P("pEmpresa")) + "/") && c.Value == "PENDENTE").ToList()
                                 .Select(c => MudarContrato(c.Key, "ENVIADO", new[] { "PENDENTE" })).ToList(); break;
                case "ImportarOperacao":
                case "ImportarConciliacaoFinanceira":
                    int _Quantidade = contratos.Keys.Count(c => c.StartsWith(Chave(_P("pGrupo"), _P("pEmpresa")) + "/"));
                    _Resultado = Retorno(true, string.Format("{0}: {1} operação(ões) da administradora {2}{3}.", _Nome, _Quantidade, _P("pAdministradoraPEF"),
                                 _P("pDataConsulta") == null ? "" : " em " + _P("pDataConsulta").Substring(0, 10))); break;
                case "AlterarSituacaoParcela": _Resultado = MudarParcela(_Parcela, int.Parse(_P("pSituacaoParcela")), null); break;
                case "PagarParcela": _Resultado = MudarParcela(_Parcela, 4, new[] { 1, 2 }); break;
                case "ConsultarSituacaoParcela":
                case "AtualizarSituacaoParcela": _Resultado = MudarParcela(_Parcela, 0, null); break;
                case "PagarParcelasMarcadas":
                    _Resultado = parcelas.Where(p => p.Key.StartsWith(_Unidade + "/") && Convert.ToString(p.Value["usuarioMark"]) == _P("pUsuarioMark")).ToList()
                                 .Select(p => MudarParcela(p.Key, 4, new[] { 1, 2 })).ToList(); break;
                case "AtualizarSituacaoParacelasEmProcessamento":
                    _Resultado = parcelas.Where(p => p.Key.StartsWith(_Unidade + "/") && (int)p.Value["situacao"] == 3).ToList()
                                 .Select(p => MudarParcela(p.Key, 4, new[] { 3 })).ToList(); break;
                case "VerificaStatusParcelaAdiantamentosEfetivados":
                    _Resultado = Retorno(true, string.Format("{0} parcela(s) paga(s) na unidade {1}.", parcelas.Count(p => p.Key.StartsWith(_Unidade + "/") && (int)p.Value["situacao"] == 4), _Unidade)); break;
                case "IncluirRota":
                    if (!rotas.ContainsKey(_Rota)) rotas[_Rota] = "ROTA" + (rotas.Count + 1);
                    _Resultado = Campos(true, string.Format("Trajeto {0} incluído na administradora {1}.", _P("pTrajeto"), _P("pAdministradora")), "CodigoRota", rotas[_Rota]); break;
                case "BuscarValorValePedagio":
                    if (!rotas.ContainsKey(_Rota))
                    {
                        _Resultado = Campos(false, string.Format("Trajeto {0} não incluído na administradora {1}.", _P("pTrajeto"), _P("pAdministradora")));
                        break;
                    }
                    string _Digitos = new string((_P("pCategoriaVeiculo") ?? "").Where(char.IsDigit).ToArray());
                    decimal _Valor = 5.40m * (_Digitos.Length > 0 ? int.Parse(_Digitos) : 2) * (int.Parse(_P("pTrajeto")) % 5 + 1) * (_P("pIdaVolta") == "1" ? 2 : 1);
                    _Resultado = Campos(true, "Valor calculado.", "CodigoRota", rotas[_Rota], "ValorPedagio", _Valor.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)); break;
                case "ConsultarRNTRC":
                    string _Cadastro = new string((_P("pCodigoCadastro") ?? "").Where(char.IsDigit).ToArray());
                    _Resultado = _Cadastro.Length == 11 || _Cadastro.Length == 14
                        ? Campos(true, "RNTRC do cadastro " + _Cadastro + ": ATIVO.", "SituacaoRNTRC", "ATIVO")
                        : Campos(false, "Cadastro " + _P("pCodigoCadastro") + " sem RNTRC."); break;
                case "IncluirAdesaoTagPedagio":
                case "ConsultarTagPedagio":
                    string _Numero = _P("pNumeroTag") ?? "";
                    if (_Numero.Length == 0 && _Nome == "ConsultarTagPedagio")
                        _Numero = tags.Where(t => t.Value == _P("pPlaca")).Select(t => t.Key).FirstOrDefault() ?? "";
                    string _Placa;
                    bool _Existe = tags.TryGetValue(_Numero, out _Placa);
                    if (_Nome == "IncluirAdesaoTagPedagio" && _Numero.Length > 0 && !_Existe)
                    {
                        tags[_Numero] = _Placa = _P("pPlaca");
                        _Existe = true;
                    }
                    if (!_Existe || (!string.IsNullOrEmpty(_P("pPlaca")) && _Placa != _P("pPlaca")))
                    {
                        _Resultado = Campos(false, string.Format("Tag {0} {1}.", _P("pNumeroTag"), _Existe ? "aderida à placa " + _Placa : "não aderida"), "NumeroTag", _P("pNumeroTag"), "Placa", _P("pPlaca"));
                        break;
                    }
                    _Resultado = Campos(true, "Tag " + _Numero + " ATIVA na placa " + _Placa + ".", "NumeroTag", _Numero, "Placa", _Placa, "Situacao", "ATIVA"); break;
                default:
                    SoapDrateVio.Falha(pRequisicao, "soap:Server", "Operação desconhecida: " + _Nome);
                    return;
            }
            IEnumerable<XElement> _Conteudo = _Resultado is IEnumerable<XElement[]>
                ? ((IEnumerable<XElement[]>)_Resultado).Select(r => new XElement(Ns + "RetornoWSDrateVio", r))
                : (XElement[])_Resultado;
            SoapDrateVio.ResponderXml(pRequisicao, _Nome, string.Concat(_Conteudo.Select(e => e.ToString(SaveOptions.DisableFormatting))));
        }
        #endregion Atender

        #region Métodos Privados
        private static string Chave(params object[] pPartes)
        {
            return string.Join("/", pPartes.Select(p => Convert.ToString(p)));
        }

        private static XElement[] Retorno(bool pSucesso, string pMensagem, string pParcela = null, object pSituacao = null)
        {
            var _Pares = new List<string> { "SituacaoEnvio", pSucesso ? "1" : "2" };
            if (pParcela != null)
            {
                string[] _Partes = pParcela.Split('/');
                string[] _Nomes = { "GrupoParcela", "EmpresaParcela", "FilialParcela", "UnidadeParcela", "SequenciaParcela" };
                for (int i = 0; i < _Nomes.Length; i++) _Pares.AddRange(new[] { _Nomes[i], _Partes[i] });
            }
            if (pSituacao != null) _Pares.AddRange(new[] { "CodigoSituacaoAdministradora", Convert.ToString(pSituacao) });
            return Campos(pSucesso, pMensagem, _Pares.ToArray());
        }

        /// <summary>Sucesso, MensagemCompleta e os pares nome/valor seguintes (os nulos ficam de fora).</summary>
        private static XElement[] Campos(bool pSucesso, string pMensagem, params string[] pNomesValores)
        {
            var _Campos = new List<XElement> { new XElement(Ns + "Sucesso", pSucesso ? "true" : "false"), new XElement(Ns + "MensagemCompleta", pMensagem) };
            for (int i = 0; i + 1 < pNomesValores.Length; i += 2)
                if (pNomesValores[i + 1] != null) _Campos.Add(new XElement(Ns + pNomesValores[i], pNomesValores[i + 1]));
            return _Campos.ToArray();
        }

        /// <summary>
        /// Passa o contrato para pNova (null: só informa a situação) se a situação atual está em pPermitidas
        /// (null: o contrato não pode existir, ou só pode estar em pRefazer).
        /// </summary>
        private XElement[] MudarContrato(string pContrato, string pNova, string[] pPermitidas, string pRefazer = null)
        {
            string _Atual;
            bool _Existe = contratos.TryGetValue(pContrato, out _Atual);
            if (pPermitidas == null ? (_Existe && _Atual != pRefazer) : (!_Existe || !pPermitidas.Contains(_Atual)))
                return Retorno(false, string.Format("Contrato de frete {0} {1}.", pContrato, _Existe ? "está " + _Atual : "não encontrado"));
            if (pNova != null) contratos[pContrato] = pNova;
            return Retorno(true, string.Format("Contrato de frete {0}: {1}.", pContrato, contratos[pContrato]));
        }

        /// <summary>Situações da parcela: 1 aberta, 2 liberada, 3 em processamento, 4 paga. pNova 0 só informa.</summary>
        private XElement[] MudarParcela(string pParcela, int pNova, int[] pPermitidas)
        {
            Dictionary<string, object> _Parcela;
            if (!parcelas.TryGetValue(pParcela, out _Parcela))
                return Retorno(false, "Parcela " + pParcela + " não encontrada.", pParcela);
            if (pPermitidas != null && !pPermitidas.Contains((int)_Parcela["situacao"]))
                return Retorno(false, string.Format("Parcela {0} na situação {1}.", pParcela, _Parcela["situacao"]), pParcela, _Parcela["situacao"]);
            if (pNova != 0) _Parcela["situacao"] = pNova;
            return Retorno(true, string.Format("Parcela {0} na situação {1}.", pParcela, _Parcela["situacao"]), pParcela, _Parcela["situacao"]);
        }

        #endregion Métodos Privados
    }
}
