// Stand-in (substituto) do download de arquivos do IxlaNorWS (GET {UrlIxlaNorWS}Arquivo.svc/GetArquivoBinario/{id}),
// chamado pela exportação de arquivos do TaltaRix (TaltaRix.cs, TaltaRix.EmailExportacaoFTP.cs e TaltaRix.EnvioFTP.cs) para os arquivobinario guardados fora do banco.
// Não é o serviço real: serve, por id, os arquivos que guarda em memória (semeados por POST _arquivos {id, conteudo}).
using System.Collections.Generic;

namespace Stubs
{
    public class IxlaNorWSArquivo : IServicoStub
    {
        #region Atributos
        private readonly Dictionary<string, string> arquivos = new Dictionary<string, string>();
        #endregion Atributos

        public string prefixo { get { return "/ixlanorws/Arquivo.svc/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_arquivos")
            {
                if (pRequisicao.ExigirMetodo("POST"))
                {
                    var _Arquivo = pRequisicao.CorpoJson();
                    string _Id = System.Convert.ToString(Requisicao.Campo(_Arquivo, "id"));
                    arquivos[_Id] = Requisicao.Campo(_Arquivo, "conteudo") as string ?? string.Empty;
                    pRequisicao.Responder(200, new { id = _Id, tamanho = arquivos[_Id].Length });
                }
                return;
            }

            string[] _Partes = pCaminho.Split('/');
            string _Conteudo;
            if (_Partes.Length == 2 && _Partes[0] == "GetArquivoBinario" && pRequisicao.ExigirMetodo("GET"))
            {
                if (arquivos.TryGetValue(_Partes[1], out _Conteudo))
                    pRequisicao.ResponderTexto(200, _Conteudo, "application/octet-stream");
                else
                    pRequisicao.ResponderTexto(404, string.Format("Arquivo binário {0} não encontrado.", _Partes[1]));
                return;
            }
            if (_Partes[0] != "GetArquivoBinario")
                pRequisicao.NaoEncontrado();
        }
        #endregion Atender
    }
}
