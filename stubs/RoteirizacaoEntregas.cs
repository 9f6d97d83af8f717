// Stand-in (substituto) do serviço de otimização de entregas (roteirização) chamado por
// GerarDocumentoAutomatico.GerarProgramacaoEmbarqueApartirColeta (POST /roteirizacao/otimizar) com o JSON de
// fnc_rotograma_processar_otimizacaoentregas. Não é o serviço real: ordena os pontos recebidos pelo vizinho mais
// próximo (distância geodésica), a partir do primeiro ponto de coleta, e devolve a ordem e a distância total.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class RoteirizacaoEntregas : IServicoStub
    {
        #region Atributos
        private readonly List<Dictionary<string, object>> recebidos = new List<Dictionary<string, object>>();
        #endregion Atributos

        public string prefixo { get { return "/roteirizacao/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            switch (pCaminho)
            {
                case "otimizar":
                    if (pRequisicao.ExigirMetodo("POST")) Otimizar(pRequisicao);
                    break;
                case "_recebidos":
                    if (pRequisicao.ExigirMetodo("GET")) pRequisicao.Responder(200, recebidos);
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender

        #region Métodos Privados
        private void Otimizar(Requisicao pRequisicao)
        {
            var _Corpo = pRequisicao.CorpoJson();
            var _Pontos = (Requisicao.Campo(_Corpo, "entregas") as IEnumerable ?? new object[0]).OfType<Dictionary<string, object>>()
                .Where(p => p.ContainsKey("id") && p.ContainsKey("latitude") && p.ContainsKey("longitude")).ToList();
            if (_Pontos.Count == 0)
            {
                pRequisicao.ResponderTexto(400, "Nenhuma entrega com id, latitude e longitude foi informada.");
                return;
            }
            recebidos.Add(_Corpo);

            var _Atual = _Pontos.FirstOrDefault(p => Convert.ToInt32(Requisicao.Campo(p, "tipo") ?? 0) == 1) ?? _Pontos[0];
            var _Restantes = _Pontos.Where(p => p != _Atual).ToList();
            var _Ordem = new List<object> { new { id = Convert.ToInt32(_Atual["id"]), ordem = 1 } };
            double _Total = 0;
            while (_Restantes.Count > 0)
            {
                var _Proximo = _Restantes.OrderBy(p => Distancia(_Atual, p)).First();
                _Total += Distancia(_Atual, _Proximo);
                _Restantes.Remove(_Proximo);
                _Atual = _Proximo;
                _Ordem.Add(new { id = Convert.ToInt32(_Atual["id"]), ordem = _Ordem.Count + 1 });
            }
            pRequisicao.Responder(200, new { entregas = _Ordem, distanciatotal = Math.Round(_Total, 3) });
        }

        /// <summary>Distância em km entre dois pontos (fórmula de haversine).</summary>
        internal static double Distancia(Dictionary<string, object> pA, Dictionary<string, object> pB)
        {
            double _Lat1 = Convert.ToDouble(pA["latitude"]) * Math.PI / 180, _Lat2 = Convert.ToDouble(pB["latitude"]) * Math.PI / 180;
            double _DLat = _Lat2 - _Lat1, _DLon = (Convert.ToDouble(pB["longitude"]) - Convert.ToDouble(pA["longitude"])) * Math.PI / 180;
            double _H = Math.Pow(Math.Sin(_DLat / 2), 2) + Math.Cos(_Lat1) * Math.Cos(_Lat2) * Math.Pow(Math.Sin(_DLon / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Sqrt(_H));
        }
        #endregion Métodos Privados
    }
}
