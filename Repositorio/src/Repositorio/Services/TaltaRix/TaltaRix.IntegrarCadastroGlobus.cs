/*
 * Sends each pending person from fnc_integracaoglobuscadastropf_processar to the Globus URL as a
 * JSON POST and stores the outcome on that person's integracaoglobuscadastropf row. The reply is
 * marked integrated only when the call succeeds, its JSON parses, and its erro flag is false.
 * Every other case is saved as an error with a message. Nothing runs when the URL parameter is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.TaltaRix.ProcessarIntegrarCadastroGlobus;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.TaltaRix
{
    public partial class TaltaRix
    {
        #region Situações de integracaoglobuscadastropf
        /// <summary>
        /// Values written to integracaoglobuscadastropf.situacao. This method writes only the
        /// integrated and error codes.
        /// </summary>
        public const int SituacaoGlobusPendente = 1;
        public const int SituacaoGlobusIntegrado = 2;
        public const int SituacaoGlobusErro = 3;
        #endregion

        /// <summary>
        /// Envia ao cadastro de pessoas do Globus cada pessoa pendente (fnc_integracaoglobuscadastropf_processar)
        /// e grava o resultado na sua linha de integracaoglobuscadastropf.
        /// </summary>
        public void ProcessarIntegrarCadastroGlobus(Transacao pTransacao, LogIncluir plog)
        {
            try
            {
                // Pending rows stay untouched while no URL is configured.
                if (string.IsNullOrEmpty(ParametroSistema.UrlIntegracaoGlobus))
                    return;

                List<fnc_integracaoglobuscadastropf_processar> _Pendentes;
                using (var _Funcao = new fnc_integracaoglobuscadastropf_processarFuncao(pTransacao.getContext()))
                {
                    _Pendentes = _Funcao.ExecutarList().ToList();
                }

                var _Serializador = new JavaScriptSerializer();
                foreach (var _Pessoa in _Pendentes)
                {
                    // Starts as error. Only the fully successful branch below changes it.
                    int _Situacao = SituacaoGlobusErro;
                    string _MensagemErro = null;
                    string _CodigoExterno = null;

                    // The body is the JSON form of the whole pending row returned by the database
                    // function.
                    var _Retorno = new RestCliente(ParametroSistema.UrlIntegracaoGlobus, HttpVerb.POST, "application/json", null)
                    {
                        postDados = _Serializador.Serialize(_Pessoa)
                    }.MakeRequest(TipoClient.WebService, false);

                    if (_Retorno == null)
                        _MensagemErro = "Não foi possível obter o retorno do WebService.";
                    else if (_Retorno.situacao != SituacaoRetorno.Sucesso)
                        _MensagemErro = _Retorno.descricaoRetorno;
                    else
                    {
                        retIntegrarCadastroGlobus _Resposta = null;
                        try
                        {
                            // Only argument and invalid-operation parse failures are turned into a
                            // message here. Any other exception reaches the outer catch and stops
                            // the people still left in the batch.
                            _Resposta = _Serializador.Deserialize<retIntegrarCadastroGlobus>(_Retorno.descricaoRetorno);
                        }
                        catch (Exception tErroJson) when (tErroJson is ArgumentException || tErroJson is InvalidOperationException)
                        {
                            _MensagemErro = "Retorno inválido do WebService: " + tErroJson.Message;
                        }
                        // A parse failure keeps its own message. A reply with erro set but no
                        // mensagem leaves the message null, so the row is saved as an error with
                        // no log line and no mensagemerro.
                        if (_Resposta == null || _Resposta.erro)
                            _MensagemErro = _MensagemErro ?? (_Resposta == null ? "Retorno vazio." : _Resposta.mensagem);
                        else
                        {
                            _Situacao = SituacaoGlobusIntegrado;
                            _CodigoExterno = _Resposta.codigoexterno;
                        }
                    }

                    if (_MensagemErro != null)
                        plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarIntegrarCadastroGlobus",
                            string.Format("Erro ao integrar {0}: {1}", _Pessoa.cnpjcpfcodigo, _MensagemErro));

                    using (var _Repositorio = new integracaoglobuscadastropfRepositorio(pTransacao.getContext()))
                    {
                        var _Registro = _Repositorio.Find(_Pessoa.id);
                        // A row removed since the function ran is skipped without an update.
                        if (_Registro == null)
                            continue;
                        _Registro.situacao = _Situacao;
                        _Registro.mensagemerro = _MensagemErro;
                        // An empty reply code keeps the code already stored.
                        _Registro.codigoexterno = _CodigoExterno ?? _Registro.codigoexterno;
                        _Registro.dtalt = DateTime.Now;
                        // Only these four columns are written, so other columns of the row keep
                        // their values.
                        _Repositorio.Atualizar(_Registro, "situacao", "mensagemerro", "codigoexterno", "dtalt");
                        _Repositorio.SaveAll();
                    }
                }
            }
            catch (Exception tException)
            {
                plog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarIntegrarCadastroGlobus"
                                      , exception: tException
                                      , cabecalho: EventoWindowsLog
                                      , rodape: EventoWindowsFonte);
            }
        }
    }
}
