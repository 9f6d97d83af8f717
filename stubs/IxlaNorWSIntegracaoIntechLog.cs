// Stand-in (substituto) do serviço IntegracaoIntechLog.svc do IxlaNorWS, chamado por ConsultarImportarDocumento
// (GET EnviarCadastro/{id}, EnviarVeiculo/{id}, EnviarProgramacaoEmbarque/{id}). Não é o serviço real: guarda cada
// envio pedido (operação e id) e responde com o número de envios que já recebeu para aquele item.
// GET _envios devolve os envios recebidos.
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class IxlaNorWSIntegracaoIntechLog : IServicoStub
    {
        #region Atributos
        private static readonly string[] operacoes = { "EnviarCadastro", "EnviarVeiculo", "EnviarProgramacaoEmbarque" };
        private readonly List<Dictionary<string, object>> envios = new List<Dictionary<string, object>>();
        #endregion Atributos

        public string prefixo { get { return "/ixlanorws/IntegracaoIntechLog.svc/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_envios")
            {
                if (pRequisicao.ExigirMetodo("GET")) pRequisicao.Responder(200, envios);
                return;
            }

            string[] _Partes = pCaminho.Split('/');
            long _Id;
            if (_Partes.Length != 2 || !operacoes.Contains(_Partes[0]))
            {
                pRequisicao.NaoEncontrado();
                return;
            }
            if (!pRequisicao.ExigirMetodo("GET"))
                return;
            if (!long.TryParse(_Partes[1], out _Id) || _Id < 0)
            {
                pRequisicao.Responder(400, new { Erro = true, Sucesso = false, Mensagem = "Id inválido: " + _Partes[1] });
                return;
            }

            envios.Add(new Dictionary<string, object> { { "operacao", _Partes[0] }, { "id", _Id } });
            int _Vezes = envios.Count(e => (string)e["operacao"] == _Partes[0] && (long)e["id"] == _Id);
            pRequisicao.Responder(200, new
            {
                Erro = false,
                Sucesso = true,
                Mensagem = string.Format("{0} {1}: envio {2} recebido.", _Partes[0], _Id, _Vezes)
            });
        }
        #endregion Atender
    }
}
