// Stand-in (substituto) do cadastro de pessoas físicas do Globus (POST /globus/cadastropf),
// chamado por TaltaRix.ProcessarIntegrarCadastroGlobus com o JSON de um fnc_integracaoglobuscadastropf_processar.
// Não é o serviço real: guarda as pessoas em memória e gera um código externo por cnpjcpfcodigo.
using System.Collections.Generic;
using System.Linq;

namespace Stubs
{
    public class GlobusCadastro : IServicoStub
    {
        #region Atributos
        /// <summary>
        /// Pessoas cadastradas, por cnpjcpfcodigo; cada uma com o último JSON recebido e o campo codigoexterno.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, object>> cadastros = new Dictionary<string, Dictionary<string, object>>();
        private int ultimoCodigo;
        #endregion Atributos

        public string prefixo { get { return "/globus/"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            switch (pCaminho)
            {
                case "cadastropf":
                    if (pRequisicao.ExigirMetodo("POST")) Cadastrar(pRequisicao);
                    break;
                case "_cadastros":
                    if (pRequisicao.ExigirMetodo("GET")) pRequisicao.Responder(200, cadastros.Values.ToList());
                    break;
                default:
                    pRequisicao.NaoEncontrado();
                    break;
            }
        }
        #endregion Atender

        #region Métodos Privados
        private void Cadastrar(Requisicao pRequisicao)
        {
            var _Pessoa = pRequisicao.CorpoJson();
            if (_Pessoa == null)
            {
                pRequisicao.Responder(200, new { erro = true, mensagem = "O corpo da requisição não é um objeto JSON.", codigoexterno = (string)null });
                return;
            }

            string _CnpjCpf = (Requisicao.Campo(_Pessoa, "cnpjcpfcodigo") as string ?? string.Empty).Trim();
            string _Nome = (Requisicao.Campo(_Pessoa, "nome") as string ?? string.Empty).Trim();
            if (_CnpjCpf.Length == 0 || _Nome.Length == 0)
            {
                pRequisicao.Responder(200, new
                {
                    erro = true,
                    mensagem = (_CnpjCpf.Length == 0 ? "O campo cnpjcpfcodigo não foi informado." : "O campo nome não foi informado."),
                    codigoexterno = (string)null
                });
                return;
            }

            Dictionary<string, object> _Anterior;
            string _CodigoExterno = (cadastros.TryGetValue(_CnpjCpf, out _Anterior)
                                     ? (string)_Anterior["codigoexterno"]
                                     : string.Format("GLB{0:D6}", ++ultimoCodigo));
            _Pessoa["codigoexterno"] = _CodigoExterno;
            cadastros[_CnpjCpf] = _Pessoa;

            pRequisicao.Responder(200, new
            {
                erro = false,
                mensagem = (_Anterior == null ? "Pessoa cadastrada." : "Cadastro da pessoa atualizado."),
                codigoexterno = _CodigoExterno
            });
        }
        #endregion Métodos Privados
    }
}
