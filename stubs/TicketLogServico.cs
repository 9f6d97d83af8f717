// Stand-in (substituto) do serviço REST da Ticket Log (POST ticketlog-servicos/ebs/transacaoVeiculo/search),
// chamado por Repositorio.Services.IxlaNorWS.IntegracaoAbastecimento.TicketLog.ImportarAbastecimento.
// Não é o serviço real: guarda em memória os clientes (código e token) e as suas transações de veículo, semeados
// pelo controle POST _transacoes ({"codigoCliente":123,"token":"T","transacoes":[{"placa":"ABC1234",
// "dataTransacao":"2026-01-02T08:30:00","litros":50,"valorLitro":6.1,"valorTransacao":305}]}), e responde as do
// período pedido (datas "dd/MM/yyyy HH:mm"), com a data da transação em "yyyy-MM-ddTHH:mm:ss".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Stubs
{
    public class TicketLogServico : IServicoStub
    {
        #region Classes
        private class Cliente
        {
            public string token;
            public List<Dictionary<string, object>> transacoes = new List<Dictionary<string, object>>();
        }
        #endregion Classes

        #region Atributos
        private readonly Dictionary<int, Cliente> clientes = new Dictionary<int, Cliente>();
        private int pesquisas;
        #endregion Atributos

        public string prefixo { get { return "/ticketlog/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            switch (pRequisicao.metodo + " " + pCaminho)
            {
                case "POST _transacoes":
                    Semear(pRequisicao);
                    break;
                case "GET _pesquisas":
                    pRequisicao.Responder(200, new { pesquisas = pesquisas });
                    break;
                case "POST ticketlog-servicos/ebs/transacaoVeiculo/search":
                    Pesquisar(pRequisicao);
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender

        #region Métodos Privados
        private void Semear(Requisicao pRequisicao)
        {
            var _Json = pRequisicao.CorpoJson();
            int _Codigo = Convert.ToInt32(Requisicao.Campo(_Json, "codigoCliente"));
            Cliente _Cliente;
            if (!clientes.TryGetValue(_Codigo, out _Cliente))
            {
                clientes[_Codigo] = _Cliente = new Cliente();
            }
            _Cliente.token = Convert.ToString(Requisicao.Campo(_Json, "token"));
            _Cliente.transacoes.AddRange(((Requisicao.Campo(_Json, "transacoes") as IEnumerable) ?? new object[0]).OfType<Dictionary<string, object>>());
            pRequisicao.Responder(200, new { codigoCliente = _Codigo, transacoes = _Cliente.transacoes.Count });
        }

        private void Pesquisar(Requisicao pRequisicao)
        {
            pesquisas++;
            var _Json = pRequisicao.CorpoJson();
            object _CodigoInformado = Requisicao.Campo(_Json, "codigoCliente");
            Cliente _Cliente;
            if (_CodigoInformado == null || !clientes.TryGetValue(Convert.ToInt32(_CodigoInformado), out _Cliente))
            {
                pRequisicao.Responder(400, new { sucesso = false, mensagem = string.Format("Cliente {0} não encontrado.", _CodigoInformado) });
                return;
            }

            string _Autorizacao = pRequisicao.request.Headers["Authorization"] ?? string.Empty;
            if (!_Autorizacao.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || _Autorizacao.Substring(7).Trim() != _Cliente.token)
            {
                pRequisicao.Responder(401, new { sucesso = false, mensagem = "Token inválido para o cliente." });
                return;
            }

            DateTime _Inicio, _Fim;
            var _Formato = CultureInfo.GetCultureInfo("pt-BR");
            if (!DateTime.TryParseExact(Convert.ToString(Requisicao.Campo(_Json, "dataTransacaoInicial")), "dd/MM/yyyy HH:mm", _Formato, DateTimeStyles.None, out _Inicio)
                || !DateTime.TryParseExact(Convert.ToString(Requisicao.Campo(_Json, "dataTransacaoFinal")), "dd/MM/yyyy HH:mm", _Formato, DateTimeStyles.None, out _Fim))
            {
                pRequisicao.Responder(400, new { sucesso = false, mensagem = "Período inválido: datas dd/MM/yyyy HH:mm esperadas." });
                return;
            }

            string _Placa = Convert.ToString(Requisicao.Campo(_Json, "placa"));
            var _Transacoes = _Cliente.transacoes.Where(x =>
            {
                DateTime _Data = DateTime.Parse(Convert.ToString(Requisicao.Campo(x, "dataTransacao")), CultureInfo.InvariantCulture);
                return _Data >= _Inicio && _Data <= _Fim.AddSeconds(59)
                    && (string.IsNullOrEmpty(_Placa) || string.Equals(Convert.ToString(Requisicao.Campo(x, "placa")), _Placa, StringComparison.OrdinalIgnoreCase));
            }).ToList();

            pRequisicao.Responder(200, new { sucesso = true, entrada = _Json, transacoes = _Transacoes });
        }
        #endregion Métodos Privados
    }
}
