// Stand-in (substituto) do serviço de pedidos do CYVELOR, lido por ConsultarImportarDocumento
// (GET /cyvelor/pedidos?cnpj=...). Não é o serviço real: guarda em memória os pedidos de cada CNPJ
// (POST _pedidos com {cnpj, num_pedido, remetente, destinatario, dtentrega}) e devolve os do CNPJ pedido.
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class CyvelorPedidos : IServicoStub
    {
        #region Atributos
        private readonly List<Dictionary<string, object>> pedidos = new List<Dictionary<string, object>>();
        #endregion Atributos

        public string prefixo { get { return "/cyvelor/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            switch (pCaminho)
            {
                case "pedidos":
                    if (pRequisicao.ExigirMetodo("GET")) Listar(pRequisicao);
                    break;
                case "_pedidos":
                    if (pRequisicao.ExigirMetodo("POST")) Incluir(pRequisicao);
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender

        #region Métodos Privados
        private void Listar(Requisicao pRequisicao)
        {
            string _Cnpj = pRequisicao.request.QueryString["cnpj"];
            if (string.IsNullOrEmpty(_Cnpj))
            {
                pRequisicao.ResponderTexto(400, "cnpj não informado.");
                return;
            }
            pRequisicao.Responder(200, pedidos.Where(p => (string)p["cnpj"] == _Cnpj)
                .Select(p => p.Where(c => c.Key != "cnpj").ToDictionary(c => c.Key, c => c.Value)).ToList());
        }

        private void Incluir(Requisicao pRequisicao)
        {
            var _Pedido = pRequisicao.CorpoJson();
            if (_Pedido == null || !(Requisicao.Campo(_Pedido, "cnpj") is string) || Requisicao.Campo(_Pedido, "num_pedido") == null)
            {
                pRequisicao.ResponderTexto(400, "Informe cnpj e num_pedido.");
                return;
            }
            pedidos.RemoveAll(p => (string)p["cnpj"] == (string)_Pedido["cnpj"] && p["num_pedido"].ToString() == _Pedido["num_pedido"].ToString());
            pedidos.Add(_Pedido);
            pRequisicao.Responder(200, new { incluido = true, total = pedidos.Count });
        }
        #endregion Métodos Privados
    }
}
