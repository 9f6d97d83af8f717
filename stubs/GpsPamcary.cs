// Stand-in (substituto) da API REST/JSON do GPS Pamcary (POST <base>/InsertTrip e <base>/InsertFreightContract),
// chamada por Repositorio.Services.IxlaNorWS.PEF.GPSPamcary com um envInserirViagem.
// Não é o serviço real: confere o que a viagem precisa (contratante, placa, cartão com portador, parcelas), dá um id
// a cada viagem (um idCliente só entra uma vez por endpoint) e guarda em memória o que recebeu (GET _viagens).
// Falta de dado: 400 com {sucesso: false, descricao}; aceito: {sucesso: true, descricao, id}.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class GpsPamcary : IServicoStub
    {
        #region Atributos
        private readonly List<Dictionary<string, object>> viagens = new List<Dictionary<string, object>>();
        #endregion Atributos

        public string prefixo { get { return "/gpspamcary/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_viagens")
            {
                pRequisicao.Responder(200, viagens);
                return;
            }
            if (pCaminho != "InsertTrip" && pCaminho != "InsertFreightContract")
            {
                pRequisicao.NaoEncontrado();
                return;
            }
            if (!pRequisicao.ExigirMetodo("POST"))
                return;

            var _Viagem = pRequisicao.CorpoJson();
            string _Falta = Falta(_Viagem);
            if (_Falta == null && viagens.Any(v => (string)v["endpoint"] == pCaminho && v["idCliente"].Equals(_Viagem["idCliente"])))
                _Falta = string.Format("idCliente {0} já cadastrado em {1}.", _Viagem["idCliente"], pCaminho);
            if (_Falta != null)
            {
                pRequisicao.Responder(400, new { sucesso = false, descricao = _Falta, id = (string)null });
                return;
            }
            string _Id = string.Format("{0}-{1:D5}", pCaminho == "InsertTrip" ? "GPSV" : "GPSC", viagens.Count + 1);
            _Viagem["endpoint"] = pCaminho;
            _Viagem["id"] = _Id;
            viagens.Add(_Viagem);
            pRequisicao.Responder(200, new { sucesso = true, descricao = string.Format("{0} {1}: {2} parcela(s).", pCaminho, _Id, ((IList)_Viagem["parcelaN"]).Count), id = _Id });
        }
        #endregion Atender

        #region Métodos Privados
        private static string Falta(Dictionary<string, object> pViagem)
        {
            if (pViagem == null) return "O corpo não é um objeto JSON.";
            var _Contratante = Requisicao.Campo(pViagem, "contratante") as Dictionary<string, object>;
            var _Documento = Requisicao.Campo(_Contratante, "documento") as Dictionary<string, object>;
            if (string.IsNullOrEmpty(Requisicao.Campo(_Documento, "numero") as string)) return "contratante.documento.numero não informado.";
            if (Requisicao.Campo(pViagem, "idCliente") == null) return "idCliente não informado.";
            if (string.IsNullOrEmpty(Requisicao.Campo(pViagem, "veiculoPlaca") as string)) return "veiculoPlaca não informada.";
            var _Cartao = Requisicao.Campo(pViagem, "cartao") as Dictionary<string, object>;
            var _Portador = Requisicao.Campo(_Cartao, "portador") as Dictionary<string, object>;
            if (string.IsNullOrEmpty(Requisicao.Campo(_Portador, "documentonumero") as string)) return "cartao.portador.documentonumero não informado.";
            var _Parcelas = Requisicao.Campo(pViagem, "parcelaN") as IList;
            if (_Parcelas == null || _Parcelas.Count == 0) return "parcelaN sem parcelas.";
            return null;
        }
        #endregion Métodos Privados
    }
}
