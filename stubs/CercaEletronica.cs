// Stand-in (substituto) do serviço de cerca eletrônica (entrega eletrônica do percurso) chamado por
// GerarDocumentoAutomatico.GerarProgramacaoEmbarqueApartirColeta (POST /cercaeletronica/cerca) com o JSON de
// fnc_rotograma_processar_jsoncercaeletronica. Não é o serviço real: registra a cerca do veículo em memória, com um
// código sequencial, e devolve o que recebeu com a extensão do percurso.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    /// <summary>
    /// Registrar rejects a POST to cerca that has no vehicle or no point carrying both latitude and
    /// longitude. It sums RoteirizacaoEntregas.Distancia over consecutive points and stores the
    /// body under a sequential id, which _cercas lists.
    /// </summary>
    public class CercaEletronica : IServicoStub
    {
        #region Atributos
        private readonly List<Dictionary<string, object>> cercas = new List<Dictionary<string, object>>();
        #endregion Atributos

        public string prefixo { get { return "/cercaeletronica/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            switch (pCaminho)
            {
                case "cerca":
                    if (pRequisicao.ExigirMetodo("POST")) Registrar(pRequisicao);
                    break;
                case "_cercas":
                    if (pRequisicao.ExigirMetodo("GET")) pRequisicao.Responder(200, cercas);
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender

        #region Métodos Privados
        private void Registrar(Requisicao pRequisicao)
        {
            var _Corpo = pRequisicao.CorpoJson();
            string _Veiculo = (Requisicao.Campo(_Corpo, "veiculo") as string ?? string.Empty).Trim();
            var _Pontos = (Requisicao.Campo(_Corpo, "pontos") as IEnumerable ?? new object[0]).OfType<Dictionary<string, object>>()
                .Where(p => p.ContainsKey("latitude") && p.ContainsKey("longitude")).ToList();
            if (_Veiculo.Length == 0 || _Pontos.Count == 0)
            {
                pRequisicao.ResponderTexto(400, _Veiculo.Length == 0 ? "O veículo não foi informado." : "Nenhum ponto do percurso foi informado.");
                return;
            }

            double _Extensao = 0;
            for (int i = 1; i < _Pontos.Count; i++)
                _Extensao += RoteirizacaoEntregas.Distancia(_Pontos[i - 1], _Pontos[i]);
            _Corpo["id"] = string.Format("CE{0:D6}", cercas.Count + 1);
            _Corpo["extensao"] = Math.Round(_Extensao, 3);
            cercas.Add(_Corpo);
            pRequisicao.Responder(200, new { id = _Corpo["id"], veiculo = _Veiculo, quantidadepontos = _Pontos.Count, extensao = _Corpo["extensao"] });
        }
        #endregion Métodos Privados
    }
}
