// Stand-in (substituto) da exportação de um relatório do Latromi (GET <url do relatório>?...&exportNow=<TIPO>&Logout=true),
// chamado por TaltaRix.GerarArquivoLatromi (TaltaRix.ExportacaoDocumento.cs) pela URL do documento de exportação.
// Não é o serviço real: o "relatório" é calculado dos parâmetros recebidos (uma linha "nome;valor" por parâmetro), no
// arquivo <relatório>.<tipo>; o controle GET _chamadas devolve as URLs recebidas.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Stubs
{
    public class LatromiRelatorio : IServicoStub
    {
        #region Atributos
        private readonly List<string> chamadas = new List<string>();
        #endregion Atributos

        public string prefixo { get { return "/latromi/relatorios/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_chamadas")
            {
                if (pRequisicao.ExigirMetodo("GET")) pRequisicao.Responder(200, chamadas);
                return;
            }
            if (!pRequisicao.ExigirMetodo("GET"))
            {
                return;
            }
            chamadas.Add(pRequisicao.request.Url.PathAndQuery);

            var _Consulta = pRequisicao.request.QueryString;
            string _Tipo = _Consulta["exportNow"];
            if (string.IsNullOrEmpty(pCaminho) || string.IsNullOrEmpty(_Tipo))
            {
                pRequisicao.ResponderTexto(400, "Relatório ou exportNow não informado.");
                return;
            }
            var _Relatorio = new StringBuilder("parametro;valor\n");
            foreach (string _Chave in _Consulta.AllKeys.Where(k => k != null && k != "exportNow" && k != "Logout"))
            {
                _Relatorio.Append(_Chave).Append(';').Append(_Consulta[_Chave]).Append('\n');
            }
            pRequisicao.ResponderArquivo(pCaminho.Split('/').Last() + "." + _Tipo.ToLowerInvariant(), _Relatorio.ToString(), "application/octet-stream");
        }
        #endregion Atender
    }
}
