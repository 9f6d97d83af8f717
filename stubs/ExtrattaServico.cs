// Stand-in (substituto) da API REST/JSON da administradora de PEF Extratta (POST <base>/IntegrarViagem, LiquidarViagem,
// ConsultarPagamento), chamada por Repositorio.Services.IxlaNorWS.PEF.Extratta.
// Não é o serviço real: guarda em memória as viagens (com o id que dá a cada uma) e as parcelas liquidadas de cada
// viagem (GET _viagens); a consulta responde a situação da parcela: "4" paga, "1" em aberto.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class ExtrattaServico : IServicoStub
    {
        #region Atributos
        private readonly Dictionary<string, Dictionary<string, object>> viagens = new Dictionary<string, Dictionary<string, object>>();
        #endregion Atributos

        public string prefixo { get { return "/extratta/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_viagens")
            {
                pRequisicao.Responder(200, viagens.Values.ToList());
                return;
            }
            if (!pRequisicao.ExigirMetodo("POST"))
                return;

            var _Json = pRequisicao.CorpoJson();
            Dictionary<string, object> _Viagem = null;
            string _IdViagem = Requisicao.Campo(_Json, "idViagem") as string;
            string _Parcela = Convert.ToString(Requisicao.Campo(_Json, "parcela"));
            if (pCaminho != "IntegrarViagem" && (_IdViagem == null || !viagens.TryGetValue(_IdViagem, out _Viagem)))
            {
                pRequisicao.Responder(200, new { sucesso = false, descricao = "Viagem " + (_IdViagem ?? "(não informada)") + " não encontrada." });
                return;
            }
            var _Liquidadas = _Viagem == null ? null : (Dictionary<string, object>)_Viagem["liquidadas"];
            switch (pCaminho)
            {
                case "IntegrarViagem":
                    var _Parcelas = Requisicao.Campo(_Json, "parcelaN") as IList;
                    if (_Parcelas == null || _Parcelas.Count == 0 || string.IsNullOrEmpty(Requisicao.Campo(_Json, "veiculoPlaca") as string))
                    {
                        pRequisicao.Responder(200, new { sucesso = false, descricao = "Viagem sem placa ou sem parcelas." });
                        return;
                    }
                    string _Id = "EXT" + (viagens.Count + 1);
                    _Json["id"] = _Id;
                    _Json["liquidadas"] = new Dictionary<string, object>();
                    viagens[_Id] = _Json;
                    pRequisicao.Responder(200, new { sucesso = true, descricao = string.Format("Viagem {0} integrada com {1} parcela(s).", _Id, _Parcelas.Count), id = _Id });
                    break;
                case "LiquidarViagem":
                    if (_Liquidadas.ContainsKey(_Parcela))
                    {
                        pRequisicao.Responder(200, new { sucesso = false, descricao = string.Format("Parcela {0} da viagem {1} já liquidada.", _Parcela, _IdViagem), situacao = "4" });
                        return;
                    }
                    _Liquidadas[_Parcela] = Requisicao.Campo(_Json, "valor");
                    pRequisicao.Responder(200, new { sucesso = true, descricao = string.Format("Parcela {0} da viagem {1} liquidada: {2}.", _Parcela, _IdViagem, _Liquidadas[_Parcela]), id = _IdViagem, situacao = "4" });
                    break;
                case "ConsultarPagamento":
                    bool _Paga = _Liquidadas.ContainsKey(_Parcela);
                    pRequisicao.Responder(200, new { sucesso = true, descricao = string.Format("Parcela {0} da viagem {1} {2}.", _Parcela, _IdViagem, _Paga ? "paga" : "em aberto"), id = _IdViagem, situacao = _Paga ? "4" : "1" });
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender
    }
}
