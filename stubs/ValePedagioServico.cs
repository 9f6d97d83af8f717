// Stand-in (substituto) do web service SOAP ValePedagio (DrateVio/EDIWS/ValePedagio.asmx, vale-pedágio),
// chamado pelo cliente Services.WS.ValePedagio.ValePedagio: valor, compra (Transmitir), liberação, pagamento,
// sincronização, cancelamento e recibo de vales, cartões, tags e as importações de extrato, praças e cidades.
// Não é o serviço real: guarda os vales e cartões em memória; o valor de um vale é 12,50 por eixo, com
// (sequência % 5) + 1 eixos; as tags e os itens das importações vêm dos controles POST _tags
// ({"numerotag":"T1","placa":"ABC1234","situacao":"Ativa"}) e POST _catalogos ({"catalogo":"Cidades","itens":[...]}).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs
{
    public class ValePedagioServico : IServicoStub
    {
        #region Classes
        private class Vale
        {
            public string grupoEmpresa;
            public string numero;
            public decimal valor;
            public string situacao;
        }
        #endregion Classes

        #region Atributos
        private readonly Dictionary<string, Vale> vales = new Dictionary<string, Vale>();
        private readonly Dictionary<string, string> cartoes = new Dictionary<string, string>();
        private readonly List<Dictionary<string, object>> tags = new List<Dictionary<string, object>>();
        private readonly Dictionary<string, int> catalogos = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private long ultimoNumero;
        #endregion Atributos

        public string prefixo { get { return "/DrateVio/EDIWS/ValePedagio.asmx"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_tags" || pCaminho == "_catalogos")
            {
                if (pRequisicao.ExigirMetodo("POST"))
                {
                    var _Json = pRequisicao.CorpoJson() ?? new Dictionary<string, object>();
                    if (pCaminho == "_tags")
                    {
                        tags.Add(_Json);
                    }
                    else
                    {
                        catalogos[Convert.ToString(Requisicao.Campo(_Json, "catalogo"))] = ((Requisicao.Campo(_Json, "itens") as System.Collections.ICollection) ?? new object[0]).Count;
                    }
                    pRequisicao.Responder(200, new { tags = tags.Count, catalogos = catalogos.Count });
                }
                return;
            }
            if (pCaminho.Length > 0)
            {
                pRequisicao.NaoEncontrado();
                return;
            }

            string _Operacao;
            Dictionary<string, string> _P;
            if (!SoapDrateVio.Ler(pRequisicao, out _Operacao, out _P))
            {
                return;
            }

            string _GrupoEmpresa = SoapDrateVio.Int(_P, "pGrupo") + "|" + SoapDrateVio.Int(_P, "pEmpresa");
            string _Chave = string.Join("|", new[] { "pGrupo", "pEmpresa", "pFilial", "pUnidade", "pDiferenciadorSequencia", "pSequencia" }.Select(x => SoapDrateVio.Int(_P, x)));
            Vale _Vale;
            vales.TryGetValue(_Chave, out _Vale);
            List<KeyValuePair<string, object>> _Resposta;
            switch (_Operacao)
            {
                case "BuscarValorValePedagio":
                    _Resposta = Retorno(true, _Vale, "Valor calculado.", pValor: Valor(_P));
                    break;
                case "Transmitir":
                    if (SoapDrateVio.Int(_P, "pGrupo") <= 0 || SoapDrateVio.Int(_P, "pSequencia") <= 0)
                    {
                        _Resposta = Retorno(false, null, "Vale-pedágio não identificado (grupo e sequência).");
                    }
                    else if (_Vale != null && _Vale.situacao != "Cancelado")
                    {
                        _Resposta = Retorno(false, _Vale, "Vale-pedágio já transmitido: " + _Vale.numero);
                    }
                    else
                    {
                        _Vale = new Vale { grupoEmpresa = _GrupoEmpresa, numero = "VP" + (++ultimoNumero).ToString("D8"), valor = Valor(_P), situacao = "Transmitido" };
                        vales[_Chave] = _Vale;
                        _Resposta = Retorno(true, _Vale, "Vale-pedágio comprado: " + _Vale.numero);
                    }
                    break;
                case "Liberar":
                    _Resposta = Mudar(_Vale, "Liberado", "Transmitido");
                    break;
                case "PagarPedagio":
                    _Resposta = Mudar(_Vale, "Pago", "Liberado");
                    break;
                case "Cancelar":
                    _Resposta = Mudar(_Vale, "Cancelado", "Transmitido", "Liberado");
                    break;
                case "Sincronizar":
                    _Resposta = Mudar(_Vale, null);
                    break;
                case "ObterReciboValePedagio":
                    _Resposta = Recibo(_Vale);
                    break;
                case "ConsultarCartao":
                case "IncluirAtualizarCartao":
                    _Resposta = Cartao(_Chave, _Vale, _Operacao == "IncluirAtualizarCartao");
                    break;
                case "ImportarExtrato":
                    int _Quantidade = vales.Values.Count(x => x.grupoEmpresa == _GrupoEmpresa && x.situacao != "Cancelado");
                    _Resposta = Retorno(true, null, string.Format("Extrato: {0} vale(s).", _Quantidade), pQuantidade: _Quantidade);
                    break;
                case "ImportarPracaPedagio":
                case "ImportarCidades":
                    int _Itens;
                    catalogos.TryGetValue(_Operacao.Substring(8), out _Itens);
                    _Resposta = Retorno(true, null, string.Format("{0}: {1} registro(s) importado(s).", _Operacao.Substring(8), _Itens), pQuantidade: _Itens);
                    break;
                case "ConsultarTagPedagio":
                case "ConsultarSituacaoTagVeiculo":
                    _Resposta = Tag(SoapDrateVio.Texto(_P, "pNumeroTag"), SoapDrateVio.Texto(_P, "pPlaca").ToUpperInvariant());
                    break;
                default:
                    SoapDrateVio.Falha(pRequisicao, "soap:Client", "Operação desconhecida: " + _Operacao);
                    return;
            }
            SoapDrateVio.Responder(pRequisicao, _Operacao, _Resposta);
        }
        #endregion Atender

        #region Métodos Privados
        private static decimal Valor(Dictionary<string, string> pParametros)
        {
            return 12.50m * (Math.Abs(SoapDrateVio.Int(pParametros, "pSequencia")) % 5 + 1);
        }

        /// <summary>Leva o vale a pNovaSituacao quando está numa das situações exigidas; sem nova situação, só o consulta.</summary>
        private List<KeyValuePair<string, object>> Mudar(Vale pVale, string pNovaSituacao, params string[] pSituacoesExigidas)
        {
            if (pVale == null)
            {
                return Retorno(false, null, "Vale-pedágio não transmitido.");
            }
            if (pNovaSituacao != null)
            {
                if (!pSituacoesExigidas.Contains(pVale.situacao))
                {
                    return Retorno(false, pVale, string.Format("Situação {0} não permite passar a {1}.", pVale.situacao, pNovaSituacao));
                }
                pVale.situacao = pNovaSituacao;
            }
            return Retorno(true, pVale, "Situação: " + pVale.situacao);
        }

        private static List<KeyValuePair<string, object>> Recibo(Vale pVale)
        {
            if (pVale == null || pVale.situacao == "Cancelado")
            {
                return SoapDrateVio.Campos("Sucesso", false, "MensagemCompleta", (pVale == null ? "Vale-pedágio não transmitido." : "Vale-pedágio cancelado."),
                    "NumeroValePedagio", (pVale != null ? pVale.numero : null));
            }
            string _Texto = string.Format(CultureInfo.InvariantCulture, "Recibo do vale-pedágio {0}\nValor: {1:0.00}\nSituação: {2}\n", pVale.numero, pVale.valor, pVale.situacao);
            return SoapDrateVio.Campos("Sucesso", true, "MensagemCompleta", "Recibo gerado.", "NumeroValePedagio", pVale.numero,
                "NomeArquivo", pVale.numero + ".txt", "Recibo", Encoding.UTF8.GetBytes(_Texto));
        }

        private List<KeyValuePair<string, object>> Cartao(string pChave, Vale pVale, bool pIncluir)
        {
            string _Cartao;
            bool _Existe = cartoes.TryGetValue(pChave, out _Cartao);
            if (pIncluir)
            {
                _Cartao = _Cartao ?? "419807" + (++ultimoNumero).ToString("D10");
                cartoes[pChave] = _Cartao;
                return Retorno(true, pVale, (_Existe ? "Cartão atualizado." : "Cartão incluído."), pCartao: _Cartao);
            }
            return Retorno(_Existe, pVale, (_Existe ? "Cartão " + _Cartao : "Nenhum cartão para o vale-pedágio."), pCartao: _Cartao);
        }

        private List<KeyValuePair<string, object>> Tag(string pNumeroTag, string pPlaca)
        {
            var _Tag = tags.FirstOrDefault(x => (pNumeroTag.Length > 0 && Convert.ToString(Requisicao.Campo(x, "numerotag")) == pNumeroTag)
                || (pNumeroTag.Length == 0 && Convert.ToString(Requisicao.Campo(x, "placa")).ToUpperInvariant() == pPlaca));
            if (_Tag == null)
            {
                return SoapDrateVio.Campos("Sucesso", false, "MensagemCompleta", "Tag não encontrada.", "NumeroTag", pNumeroTag, "Placa", pPlaca);
            }
            return SoapDrateVio.Campos("Sucesso", true, "MensagemCompleta", "Tag " + Requisicao.Campo(_Tag, "situacao"), "NumeroTag", Requisicao.Campo(_Tag, "numerotag"),
                "Placa", Requisicao.Campo(_Tag, "placa"), "Situacao", Requisicao.Campo(_Tag, "situacao"));
        }

        private static List<KeyValuePair<string, object>> Retorno(bool pSucesso, Vale pVale, string pMensagem, decimal? pValor = null, string pCartao = null, int pQuantidade = 0)
        {
            return SoapDrateVio.Campos("Sucesso", pSucesso, "MensagemCompleta", pMensagem, "Situacao", (pVale != null ? pVale.situacao : null),
                "NumeroValePedagio", (pVale != null ? pVale.numero : null), "Valor", (pValor ?? (pVale != null ? pVale.valor : 0m)),
                "NumeroCartao", pCartao, "Quantidade", pQuantidade);
        }
        #endregion Métodos Privados
    }
}
