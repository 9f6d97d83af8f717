// Stand-in (substituto) do Latromi LCP Manager: a API REST de sessões de usuário
// (GET {lcpmanager_url até /web}/api/user-sessions) lida por TaltaRix.ProcessarLatromiLogins.
// Não é o serviço real: guarda em memória as sessões semeadas pelos testes e as filtra por data e aplicativo.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Stubs
{
    public class LatromiLcpManager : IServicoStub
    {
        #region Atributos
        private const string FormatoData = "yyyy-MM-ddTHH:mm:ss";
        private readonly Dictionary<string, Dictionary<string, object>> sessoes = new Dictionary<string, Dictionary<string, object>>();
        private string chaveIntegracao;
        private int consultas;
        #endregion Atributos

        public string prefixo { get { return "/latromi/web/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            switch (pCaminho)
            {
                case "api/user-sessions":
                    if (pRequisicao.ExigirMetodo("GET")) ConsultarSessoes(pRequisicao);
                    break;
                case "api/_sessions":
                    if (pRequisicao.metodo == "GET")
                        pRequisicao.Responder(200, new { consultas = consultas, sessoes = sessoes.Values.ToList() });
                    else if (pRequisicao.ExigirMetodo("POST"))
                        GuardarSessao(pRequisicao);
                    break;
                case "api/_integrationkey":
                    if (pRequisicao.ExigirMetodo("POST"))
                    {
                        chaveIntegracao = pRequisicao.corpo.Trim();
                        pRequisicao.Responder(200, new { integrationkey = chaveIntegracao });
                    }
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender

        #region Métodos Privados
        private void ConsultarSessoes(Requisicao pRequisicao)
        {
            string _Chave = pRequisicao.request.Headers["X-Latromi-IntegrationKey"];
            if (string.IsNullOrEmpty(_Chave))
            {
                pRequisicao.ResponderTexto(401, "Integration key não informada (cabeçalho X-Latromi-IntegrationKey).");
                return;
            }
            if (chaveIntegracao != null && _Chave != chaveIntegracao)
            {
                pRequisicao.ResponderTexto(401, "Integration key inválida.");
                return;
            }

            DateTime _Inicio, _Fim;
            int _App;
            var _Query = pRequisicao.request.QueryString;
            if (!DateTime.TryParseExact(_Query["start"], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _Inicio)
                || !DateTime.TryParseExact(_Query["end"], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _Fim)
                || !int.TryParse(_Query["app"], out _App))
            {
                pRequisicao.ResponderTexto(400, "Parâmetros start/end (yyyyMMdd) e app (inteiro) são obrigatórios.");
                return;
            }

            consultas++;
            var _Resultado = sessoes.Values
                .Where(x => Convert.ToInt32(x["app"]) == _App)
                .Where(x =>
                {
                    DateTime _DataSessao = DateTime.ParseExact((string)x["starttime"], FormatoData, CultureInfo.InvariantCulture).Date;
                    return _DataSessao >= _Inicio && _DataSessao <= _Fim;
                })
                .OrderBy(x => (string)x["starttime"])
                .ToList();
            pRequisicao.Responder(200, _Resultado);
        }

        /// <summary>
        /// Guarda (ou substitui, pelo sessionid) uma sessão: {username, sessionid, app, starttime, endtime}.
        /// </summary>
        private void GuardarSessao(Requisicao pRequisicao)
        {
            var _Json = pRequisicao.CorpoJson();
            int _App = 0;
            bool _Valida = !string.IsNullOrEmpty(Requisicao.Campo(_Json, "username") as string)
                           && !string.IsNullOrEmpty(Requisicao.Campo(_Json, "sessionid") as string)
                           && int.TryParse(Convert.ToString(Requisicao.Campo(_Json, "app"), CultureInfo.InvariantCulture), out _App)
                           && DataValida(Requisicao.Campo(_Json, "starttime"))
                           && (Requisicao.Campo(_Json, "endtime") == null || DataValida(Requisicao.Campo(_Json, "endtime")));
            if (!_Valida)
            {
                pRequisicao.ResponderTexto(400, "Sessão esperada: {username, sessionid, app, starttime: yyyy-MM-ddTHH:mm:ss, endtime: yyyy-MM-ddTHH:mm:ss|null}.");
                return;
            }

            var _Sessao = new Dictionary<string, object>
            {
                { "username", _Json["username"] },
                { "sessionid", _Json["sessionid"] },
                { "app", _App },
                { "starttime", _Json["starttime"] },
                { "endtime", Requisicao.Campo(_Json, "endtime") }
            };
            sessoes[(string)_Json["sessionid"]] = _Sessao;
            pRequisicao.Responder(200, _Sessao);
        }

        private static bool DataValida(object pValor)
        {
            DateTime _Data;
            return DateTime.TryParseExact(pValor as string, FormatoData, CultureInfo.InvariantCulture, DateTimeStyles.None, out _Data);
        }
        #endregion Métodos Privados
    }
}
