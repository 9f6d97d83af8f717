// Stand-in (substituto) do web service SOAP SolriRa (DrateVio/EDIWS/SolriRa.asmx, gerenciamento de risco),
// chamado pelo cliente Services.WS.SolriRa.SolriRa: envio, cancelamento, encerramento e consulta de gerenciamentos
// de risco e pré-gerenciamentos, cadastro e pesquisa de motoristas e veículos, rotas, checklists e as importações
// de cadastros da gerenciadora. Não é o serviço real: guarda o estado em memória; as importações contam os itens
// que o controle POST _catalogos semeou ({"catalogo":"UF","itens":["SP","PR"]}) e, para Rotas, as rotas cadastradas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Stubs
{
    public class SolriRaServico : IServicoStub
    {
        #region Classes
        private class Registro
        {
            public string chave;
            public string codigo;
            public string situacao;
        }
        #endregion Classes

        #region Atributos
        private readonly Dictionary<long, Registro> gerenciamentos = new Dictionary<long, Registro>();
        private readonly Dictionary<long, Registro> preGerenciamentos = new Dictionary<long, Registro>();
        private readonly Dictionary<string, Registro> cadastros = new Dictionary<string, Registro>();
        private readonly Dictionary<string, Registro> pesquisas = new Dictionary<string, Registro>();
        private readonly Dictionary<string, Registro> rotas = new Dictionary<string, Registro>();
        private readonly Dictionary<long, Registro> checkLists = new Dictionary<long, Registro>();
        private readonly Dictionary<string, List<string>> catalogos = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        private long ultimoNumero;
        #endregion Atributos

        public string prefixo { get { return "/DrateVio/EDIWS/SolriRa.asmx"; } }

        #region Atender
        public void Atender(Requisicao pRequisicao, string pCaminho)
        {
            if (pCaminho == "_catalogos")
            {
                if (pRequisicao.ExigirMetodo("POST"))
                {
                    var _Json = pRequisicao.CorpoJson();
                    string _Catalogo = Convert.ToString(Requisicao.Campo(_Json, "catalogo"));
                    var _Itens = ((Requisicao.Campo(_Json, "itens") as System.Collections.IEnumerable) ?? new object[0]).Cast<object>().Select(Convert.ToString).ToList();
                    catalogos[_Catalogo] = _Itens;
                    pRequisicao.Responder(200, new { catalogo = _Catalogo, itens = _Itens.Count });
                }
                return;
            }
            if (pCaminho.Length > 0)
            {
                pRequisicao.NaoEncontrado();
                return;
            }

            string _Operacao;
            Dictionary<string, string> _P;
            if (!SoapDrateVio.Ler(pRequisicao, out _Operacao, out _P))
            {
                return;
            }

            string _Chave = string.Format("{0}|{1}|{2}", SoapDrateVio.Int(_P, "pGrupo"), SoapDrateVio.Int(_P, "pEmpresa"),
                SoapDrateVio.Int(_P, "pIdGR") + SoapDrateVio.Int(_P, "pIdGerenciadoraRisco") + SoapDrateVio.Int(_P, "pIdGerenciadoraRIsco"));
            List<KeyValuePair<string, object>> _Resposta;
            switch (_Operacao)
            {
                case "EnviarGerenciamentoRisco":
                    _Resposta = Enviar(gerenciamentos, SoapDrateVio.Long(_P, "pSequenciaGR"), "Enviado", "GR");
                    break;
                case "EnviarPreGerenciamentoRisco":
                    _Resposta = Enviar(preGerenciamentos, SoapDrateVio.Long(_P, "pID"), "Pré-gerenciamento enviado", "PGR");
                    break;
                case "CancelarGerenciamentoRisco":
                    _Resposta = (SoapDrateVio.Texto(_P, "pJustificativa").Length == 0
                        ? RetornoDrateVio(false, SoapDrateVio.Long(_P, "pSequenciaGR"), null, "A justificativa do cancelamento não foi informada.")
                        : Mudar(gerenciamentos, SoapDrateVio.Long(_P, "pSequenciaGR"), "Cancelado", "Enviado"));
                    break;
                case "CancelarPreGerenciamentoRisco":
                    _Resposta = Mudar(preGerenciamentos, SoapDrateVio.Long(_P, "pID"), "Cancelado", "Pré-gerenciamento enviado");
                    break;
                case "EncerrarGerenciamentoRisco":
                    _Resposta = Mudar(gerenciamentos, SoapDrateVio.Long(_P, "pSequenciaGR"), "Encerrado", "Enviado");
                    break;
                case "ConsultarStatusGerenciamentoRisco":
                    _Resposta = Mudar(gerenciamentos, SoapDrateVio.Long(_P, "pSequenciaGR"), null, null);
                    break;
                case "DownloadImpressaoGerenciamentoRisco":
                    _Resposta = Impressao(SoapDrateVio.Long(_P, "pSequenciaGR"));
                    break;
                case "CadastrarMotorista":
                case "CadastrarVeiculo":
                    _Resposta = Cadastrar(_Operacao.Substring(9), _Chave, Documento(_P));
                    break;
                case "PesquisarMotorista":
                case "PesquisarVeiculo":
                    _Resposta = Pesquisar(_Operacao.Substring(9), _Chave, Documento(_P));
                    break;
                case "ConsultarResultadoPesquisaMotorista":
                case "ConsultarResultadoPesquisaVeiculo":
                    _Resposta = ResultadoPesquisa(_Operacao.Substring(26), _Chave, Documento(_P));
                    break;
                case "DownloadImpressaoDocumentoPesquisa":
                    _Resposta = ImpressaoPesquisa(SoapDrateVio.Texto(_P, "pCodigoPesquisaConsulta"));
                    break;
                case "CadastrarRota":
                    _Resposta = CadastrarRota(_Chave, SoapDrateVio.Int(_P, "pTrajeto"));
                    break;
                case "IncluirCheckList":
                    _Resposta = IncluirCheckList(_P);
                    break;
                case "GerarResultadoCheckList":
                    _Resposta = GerarResultadoCheckList(SoapDrateVio.Long(_P, "pIdGerarResultadoCheckList"));
                    break;
                default:
                    if (!_Operacao.StartsWith("Importar"))
                    {
                        SoapDrateVio.Falha(pRequisicao, "soap:Client", "Operação desconhecida: " + _Operacao);
                        return;
                    }
                    _Resposta = Importar(_Operacao.Substring(8), _Chave);
                    break;
            }
            SoapDrateVio.Responder(pRequisicao, _Operacao, _Resposta);
        }
        #endregion Atender

        #region Gerenciamento de risco
        private List<KeyValuePair<string, object>> Enviar(Dictionary<long, Registro> pRegistros, long pSequencia, string pSituacao, string pPrefixo)
        {
            Registro _Registro;
            if (pSequencia <= 0)
            {
                return RetornoDrateVio(false, pSequencia, null, "Sequência não informada.");
            }
            if (pRegistros.TryGetValue(pSequencia, out _Registro) && _Registro.situacao != "Cancelado")
            {
                return RetornoDrateVio(false, pSequencia, _Registro, string.Format("Já enviado (protocolo {0}).", _Registro.codigo));
            }

            _Registro = new Registro { codigo = pPrefixo + (++ultimoNumero).ToString("D6"), situacao = pSituacao };
            pRegistros[pSequencia] = _Registro;
            return RetornoDrateVio(true, pSequencia, _Registro, string.Format("Enviado com o protocolo {0}.", _Registro.codigo));
        }

        /// <summary>Leva o registro a pNovaSituacao quando está em pSituacaoExigida; sem nova situação, só o consulta.</summary>
        private List<KeyValuePair<string, object>> Mudar(Dictionary<long, Registro> pRegistros, long pSequencia, string pNovaSituacao, string pSituacaoExigida)
        {
            Registro _Registro;
            if (!pRegistros.TryGetValue(pSequencia, out _Registro))
            {
                return RetornoDrateVio(false, pSequencia, null, string.Format("Sequência {0} não enviada.", pSequencia));
            }
            if (pNovaSituacao == null)
            {
                return RetornoDrateVio(true, pSequencia, _Registro, "Situação: " + _Registro.situacao);
            }
            if (_Registro.situacao != pSituacaoExigida)
            {
                return RetornoDrateVio(false, pSequencia, _Registro, string.Format("Situação {0} não permite passar a {1}.", _Registro.situacao, pNovaSituacao));
            }

            _Registro.situacao = pNovaSituacao;
            return RetornoDrateVio(true, pSequencia, _Registro, "Situação: " + pNovaSituacao);
        }

        private List<KeyValuePair<string, object>> Impressao(long pSequencia)
        {
            Registro _Registro;
            if (!gerenciamentos.TryGetValue(pSequencia, out _Registro))
            {
                return SoapDrateVio.Campos("Sequencia", pSequencia, "Sucesso", false, "MensagemCompleta", string.Format("Sequência {0} não enviada.", pSequencia));
            }
            string _Texto = string.Format("Gerenciamento de risco {0}\nProtocolo: {1}\nSituação: {2}\n", pSequencia, _Registro.codigo, _Registro.situacao);
            return SoapDrateVio.Campos("Sequencia", pSequencia, "Sucesso", true, "MensagemCompleta", "Impressão gerada.",
                "NomeArquivo", string.Format("GR_{0}.txt", pSequencia), "Arquivo", Encoding.UTF8.GetBytes(_Texto));
        }

        private static List<KeyValuePair<string, object>> RetornoDrateVio(bool pSucesso, long pSequencia, Registro pRegistro, string pMensagem, int pQuantidade = 0)
        {
            return SoapDrateVio.Campos("Sequencia", pSequencia, "Sucesso", pSucesso, "SituacaoEnvio", (pSucesso ? "1" : "2"),
                "Situacao", (pRegistro != null ? pRegistro.situacao : null), "Protocolo", (pRegistro != null ? pRegistro.codigo : null),
                "Quantidade", pQuantidade, "MensagemCompleta", pMensagem);
        }
        #endregion Gerenciamento de risco

        #region Motoristas, veículos, rotas e checklists
        private static string Documento(Dictionary<string, string> pParametros)
        {
            return (pParametros.ContainsKey("pPlaca") ? SoapDrateVio.Texto(pParametros, "pPlaca") : SoapDrateVio.Texto(pParametros, "pCnpjCpfCodigo")).ToUpperInvariant();
        }

        private List<KeyValuePair<string, object>> Cadastrar(string pTipo, string pChave, string pDocumento)
        {
            if (pDocumento.Length == 0)
            {
                return RetornoCadastro(pTipo, false, pDocumento, null, pTipo + ": documento não informado.");
            }
            bool _Novo = !cadastros.ContainsKey(pTipo + "|" + pChave + "|" + pDocumento);
            cadastros[pTipo + "|" + pChave + "|" + pDocumento] = new Registro { chave = pDocumento, situacao = "Cadastrado" };
            return RetornoCadastro(pTipo, true, pDocumento, null, string.Format("{0} {1} {2}.", pTipo, pDocumento, (_Novo ? "cadastrado" : "atualizado")));
        }

        private List<KeyValuePair<string, object>> Pesquisar(string pTipo, string pChave, string pDocumento)
        {
            if (!cadastros.ContainsKey(pTipo + "|" + pChave + "|" + pDocumento))
            {
                return RetornoCadastro(pTipo, false, pDocumento, null, string.Format("{0} {1} não cadastrado na gerenciadora.", pTipo, pDocumento));
            }
            var _Pesquisa = new Registro { chave = pTipo + "|" + pChave + "|" + pDocumento, codigo = "PQ" + (++ultimoNumero).ToString("D6"), situacao = "Em análise" };
            pesquisas[_Pesquisa.codigo] = _Pesquisa;
            return RetornoCadastro(pTipo, true, pDocumento, _Pesquisa, "Pesquisa solicitada.");
        }

        /// <summary>A pesquisa mais recente do documento; a primeira consulta conclui a análise (Liberado).</summary>
        private List<KeyValuePair<string, object>> ResultadoPesquisa(string pTipo, string pChave, string pDocumento)
        {
            var _Pesquisa = pesquisas.Values.LastOrDefault(x => x.chave == pTipo + "|" + pChave + "|" + pDocumento);
            if (_Pesquisa == null)
            {
                return RetornoCadastro(pTipo, false, pDocumento, null, string.Format("Nenhuma pesquisa de {0} {1}.", pTipo, pDocumento));
            }
            if (_Pesquisa.situacao == "Em análise")
            {
                _Pesquisa.situacao = "Liberado";
            }
            return RetornoCadastro(pTipo, true, pDocumento, _Pesquisa, "Resultado: " + _Pesquisa.situacao);
        }

        private List<KeyValuePair<string, object>> ImpressaoPesquisa(string pCodigo)
        {
            Registro _Pesquisa;
            if (!pesquisas.TryGetValue(pCodigo, out _Pesquisa))
            {
                return SoapDrateVio.Campos("Sequencia", 0, "Sucesso", false, "MensagemCompleta", string.Format("Pesquisa {0} não encontrada.", pCodigo));
            }
            string _Texto = string.Format("Pesquisa {0}\n{1}\nSituação: {2}\n", pCodigo, _Pesquisa.chave, _Pesquisa.situacao);
            return SoapDrateVio.Campos("Sequencia", 0, "Sucesso", true, "MensagemCompleta", "Impressão gerada.",
                "NomeArquivo", pCodigo + ".txt", "Arquivo", Encoding.UTF8.GetBytes(_Texto));
        }

        private static List<KeyValuePair<string, object>> RetornoCadastro(string pTipo, bool pSucesso, string pDocumento, Registro pPesquisa, string pMensagem)
        {
            return SoapDrateVio.Campos("Sucesso", pSucesso, "MensagemCompleta", pMensagem, (pTipo == "Veiculo" ? "Placa" : "CnpjCpfCodigo"), pDocumento,
                "CodigoPesquisa", (pPesquisa != null ? pPesquisa.codigo : null), "SituacaoPesquisa", (pPesquisa != null ? pPesquisa.situacao : null));
        }

        private List<KeyValuePair<string, object>> CadastrarRota(string pChave, int pTrajeto)
        {
            if (pTrajeto <= 0)
            {
                return SoapDrateVio.Campos("Sucesso", false, "MensagemCompleta", "Trajeto não informado.", "Trajeto", pTrajeto);
            }
            Registro _Rota;
            if (!rotas.TryGetValue(pChave + "|" + pTrajeto, out _Rota))
            {
                _Rota = new Registro { chave = pChave, codigo = "RT" + (++ultimoNumero).ToString("D6") };
                rotas[pChave + "|" + pTrajeto] = _Rota;
            }
            return SoapDrateVio.Campos("Sucesso", true, "MensagemCompleta", "Rota " + _Rota.codigo, "Trajeto", pTrajeto, "CodigoRota", _Rota.codigo);
        }

        private List<KeyValuePair<string, object>> IncluirCheckList(Dictionary<string, string> pParametros)
        {
            string _Veiculo = SoapDrateVio.Texto(pParametros, "pVeiculo").ToUpperInvariant();
            DateTime _Agendamento;
            if (_Veiculo.Length == 0 || !DateTime.TryParse(SoapDrateVio.Texto(pParametros, "pDtAgendamento"), CultureInfo.GetCultureInfo("pt-BR"), DateTimeStyles.None, out _Agendamento))
            {
                return SoapDrateVio.Campos("Sucesso", false, "MensagemCompleta", "Veículo ou data de agendamento inválidos.", "Placa", _Veiculo, "IdCheckList", 0);
            }
            var _Placas = new[] { _Veiculo, SoapDrateVio.Texto(pParametros, "pCarreta1"), SoapDrateVio.Texto(pParametros, "pCarreta2"), SoapDrateVio.Texto(pParametros, "pCarreta3") }.Where(x => x.Length > 0);
            long _Id = ++ultimoNumero;
            checkLists[_Id] = new Registro { chave = string.Join(",", _Placas), codigo = _Agendamento.ToString("dd/MM/yyyy HH:mm"), situacao = "Agendado" };
            return SoapDrateVio.Campos("Sucesso", true, "MensagemCompleta", "Checklist agendado para " + checkLists[_Id].codigo, "Placa", _Veiculo, "SituacaoPesquisa", "Agendado", "IdCheckList", _Id);
        }

        private List<KeyValuePair<string, object>> GerarResultadoCheckList(long pId)
        {
            Registro _CheckList;
            if (!checkLists.TryGetValue(pId, out _CheckList))
            {
                return SoapDrateVio.Campos("Sucesso", false, "MensagemCompleta", string.Format("Checklist {0} não encontrado.", pId), "IdCheckList", pId);
            }
            _CheckList.situacao = "Concluído";
            return SoapDrateVio.Campos("Sucesso", true, "MensagemCompleta", "Checklist concluído: " + _CheckList.chave, "Placa", _CheckList.chave.Split(',')[0],
                "SituacaoPesquisa", _CheckList.situacao, "IdCheckList", pId);
        }
        #endregion Motoristas, veículos, rotas e checklists

        #region Importações
        private List<KeyValuePair<string, object>> Importar(string pCatalogo, string pChave)
        {
            if (pChave.EndsWith("|0"))
            {
                return RetornoDrateVio(false, 0, null, "Gerenciadora de risco não informada.");
            }
            List<string> _Itens;
            int _Quantidade = (catalogos.TryGetValue(pCatalogo, out _Itens) ? _Itens.Count : 0)
                + (pCatalogo == "Rotas" ? rotas.Values.Count(x => x.chave == pChave) : 0);
            return RetornoDrateVio(true, 0, null, string.Format("{0}: {1} registro(s) importado(s).", pCatalogo, _Quantidade), _Quantidade);
        }
        #endregion Importações
    }
}
