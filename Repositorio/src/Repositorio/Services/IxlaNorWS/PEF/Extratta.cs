using System;
using System.Linq;
using System.Web.Script.Serialization;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.IxlaNorWS.PEF;
using Repositorio.Entidades.IxlaNorWS.PEF.Extratta;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance.Enums;

namespace Repositorio.Services.IxlaNorWS.PEF
{
    /// <summary>
    /// Cliente REST/JSON da administradora de PEF Extratta (código 176): integra a viagem, liquida e consulta parcelas.
    /// O endereço vem de administradorapef_urlwebservice (operação 1) conforme o ambiente de administradorapef_configuracao;
    /// a viagem é montada e transmitida como o GPSPamcary faz para o seu serviço.
    /// </summary>
    public class Extratta
    {
        #region Atributos
        private string EventoWindowsLog;
        private string EventoWindowsFonte;
        private Repositorio.Services.Maintenance.LogIncluir log;
        private GPSPamcary gps;
        #endregion Atributos

        #region Construtores
        public Extratta(Repositorio.Services.Maintenance.IxlaNorWS pParametroSistema, string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            // With no parameters given, a fresh IxlaNorWS is built from the program's appSettings,
            // so the log keys and GPSPamcary still get values.
            Repositorio.Services.Maintenance.IxlaNorWS _Parametro = pParametroSistema ?? new Repositorio.Services.Maintenance.IxlaNorWS(pEventoWindowsLog, pEventoWindowsFonte, null);
            // There is no context, so no logservico row is written; because pGravarEventoWindows
            // is on, every entry whose key is on goes to the event log.
            log = new Repositorio.Services.Maintenance.LogIncluir(enuCodigoServico.IxlaNorWS, EventoWindowsLog, EventoWindowsFonte, null, true, _Parametro.logDebug, _Parametro.logError, _Parametro.logWarning, _Parametro.logSQL);
            gps = new GPSPamcary(_Parametro, pEventoWindowsLog, pEventoWindowsFonte);
        }
        #endregion Construtores

        #region Métodos Públicos
        /// <summary>
        /// Envia a viagem do adiantamento; com sucesso guarda o id da viagem em pagamentoeletronicofrete.idviagemadministradora.
        /// </summary>
        public RetornoWSPEF IntegrarViagem(Transacao pTransacao, fnc_pef_adiantamento_frotapropria_select pPef)
        {
            return Executar("IntegrarViagem", () =>
            {
                // If Enviar throws (missing URL, bad JSON), Executar catches it and GravarRetorno
                // is skipped, so no retorno row records that failure.
                retExtratta _Retorno = Enviar(pTransacao, pPef.codigoadministradora, "IntegrarViagem", gps.GerarInserirViagem(pTransacao, pPef));
                if (_Retorno.sucesso)
                {
                    using (pagamentoeletronicofreteRepositorio _Repositorio = new pagamentoeletronicofreteRepositorio(pTransacao.getContext()))
                    {
                        // If no pagamentoeletronicofrete row matches, the id is not stored, but
                        // the return is still recorded below.
                        pagamentoeletronicofrete _Pagamento = _Repositorio.Get(x => x.grupo == pPef.grupo && x.empresa == pPef.empresa && x.sequencia == pPef.sequenciapef).FirstOrDefault();
                        if (_Pagamento != null)
                        {
                            _Pagamento.idviagemadministradora = _Retorno.id;
                            // Only the idviagemadministradora column is updated, so other fields
                            // of the loaded row are not written back.
                            _Repositorio.Atualizar(_Pagamento, "idviagemadministradora");
                            _Repositorio.SaveAll();
                        }
                    }
                }
                // This is written for both success and a failed answer, but only when Enviar
                // returned without throwing.
                GravarRetorno(pTransacao, pPef.grupo, pPef.empresa, pPef.sequenciapef, TipoProcessamento.TransmitirViagem, _Retorno);
                return _Retorno;
            });
        }

        /// <summary>
        /// Liquida (paga) a parcela da conta a pagar na viagem da Extratta.
        /// </summary>
        public RetornoWSPEF LiquidarViagem(contaapagar pContaaPagar, Transacao pTransacao)
        {
            return Executar("LiquidarViagem", () =>
            {
                pagamentoeletronicofrete _Pef;
                using (pagamentoeletronicofreteRepositorio _Repositorio = new pagamentoeletronicofreteRepositorio(pTransacao.getContext()))
                {
                    // First() throws when the PEF row is missing; Executar turns that into sucesso
                    // = false with the exception message.
                    _Pef = _Repositorio.Get(x => x.grupo == pContaaPagar.grupo && x.empresa == pContaaPagar.empresa && x.sequencia == pContaaPagar.sequenciapef).First();
                }
                // This needs administradorapef to be set; a null value throws inside Executar and
                // is reported the same way.
                retExtratta _Retorno = Enviar(pTransacao, _Pef.administradorapef.Value, "LiquidarViagem",
                    new { idViagem = _Pef.idviagemadministradora, parcela = pContaaPagar.sequencia, valor = pContaaPagar.valor });
                GravarRetorno(pTransacao, _Pef.grupo, _Pef.empresa, _Pef.sequencia, TipoProcessamento.LiquidarViagem, _Retorno);
                return _Retorno;
            });
        }

        /// <summary>
        /// Consulta a situação do pagamento da parcela; a situação da administradora volta em codigoSituacaoAdministradora.
        /// </summary>
        public RetornoWSPEF ConsultarPagamento(Transacao pTransacao, contaapagar pContaaPagar, fnc_pef_adiantamento_frotapropria_select pPef)
        {
            // Querying writes no pagamentoeletronicofrete_retorno row, unlike integrating and
            // settling.
            return Executar("ConsultarPagamento", () => Enviar(pTransacao, pPef.codigoadministradora, "ConsultarPagamento",
                new { idViagem = pPef.idviagemadministradora, parcela = pContaaPagar.sequencia }));
        }
        #endregion Métodos Públicos

        #region Métodos Privados
        private RetornoWSPEF Executar(string pMetodo, Func<retExtratta> pChamada)
        {
            try
            {
                retExtratta _Retorno = pChamada();
                // The message is prefixed with the method name, e.g. "LiquidarViagem:
                // <descricao>"; the catch path below uses the bare exception message.
                return new RetornoWSPEF { sucesso = _Retorno.sucesso, mensagem = string.Format("{0}: {1}", pMetodo, _Retorno.descricao), codigoSituacaoAdministradora = _Retorno.situacao };
            }
            catch (Exception ex)
            {
                // Exceptions go only to the log; the caller always gets a RetornoWSPEF and never
                // an exception.
                log.GravarLog(enuTipoLog.Error, ToString() + "." + pMetodo, ex, true, EventoWindowsLog, EventoWindowsFonte);
                return new RetornoWSPEF { sucesso = false, mensagem = ex.Message };
            }
        }

        /// <summary>
        /// POST de pEnvio em &lt;url da administradora&gt;/pMetodo; a resposta lida como retExtratta (erro de transmissão vira sucesso = false).
        /// </summary>
        private retExtratta Enviar(Transacao pTransacao, int pAdministradora, string pMetodo, object pEnvio)
        {
            administradorapef_configuracao _Configuracao;
            administradorapef_urlwebservice _WebService;
            using (administradorapef_configuracaoRepositorio _RepConfiguracao = new administradorapef_configuracaoRepositorio(pTransacao.getContext()))
            using (administradorapef_urlwebserviceRepositorio _RepWebService = new administradorapef_urlwebserviceRepositorio(pTransacao.getContext()))
            {
                _Configuracao = _RepConfiguracao.Get(x => x.codigo == pAdministradora).FirstOrDefault();
                // Only the row for operação 1 is used; other operations of the same administrator
                // are ignored.
                _WebService = _RepWebService.Get(x => x.codigo == pAdministradora && x.operacao == 1).FirstOrDefault();
            }
            // Only ambienteemissaopef 1 selects production; any other value, including 0, selects
            // homologação. A missing configuration or URL row yields null.
            string _Url = (_Configuracao == null || _WebService == null ? null
                           : _Configuracao.ambienteemissaopef == 1 ? _WebService.urlwebserviceproducao : _WebService.urlwebservicehomologacao);
            if (string.IsNullOrEmpty(_Url))
                throw new Exception(string.Format("Endereço do serviço da administradora {0} não definido para o ambiente.", pAdministradora));

            var _Transmissao = gps.Transmitir(pEnvio, pMetodo, _Url);
            // A transmission error or an empty body becomes sucesso = false with the transmitter's
            // message, without deserializing anything.
            if (_Transmissao.Erro || string.IsNullOrEmpty(_Transmissao.JsonRetorno))
                return new retExtratta { sucesso = false, descricao = _Transmissao.Mensagem };
            // Invalid JSON throws here and is caught by Executar.
            return new JavaScriptSerializer().Deserialize<retExtratta>(_Transmissao.JsonRetorno);
        }

        /// <summary>
        /// A return row is appended per call; sequenciaretorno comes from GeraSequencia for the
        /// same (grupo, empresa, sequencia), and situacao is always 2.
        /// </summary>
        private void GravarRetorno(Transacao pTransacao, int pGrupo, int pEmpresa, long pSequenciaPEF, TipoProcessamento pTipoProcessamento, retExtratta pRetorno)
        {
            using (pagamentoeletronicofrete_retornoRepositorio _Repositorio = new pagamentoeletronicofrete_retornoRepositorio(pTransacao.getContext()))
            {
                _Repositorio.Adicionar(new pagamentoeletronicofrete_retorno
                {
                    grupo = pGrupo,
                    empresa = pEmpresa,
                    sequencia = pSequenciaPEF,
                    sequenciaretorno = _Repositorio.GeraSequencia(pGrupo, pEmpresa, pSequenciaPEF),
                    operacao = (int)pTipoProcessamento,
                    codigoretornoadministradora = pRetorno.situacao,
                    mensagemretornoadministradora = pRetorno.descricao,
                    situacao = 2,
                    dtinc = DateTime.Now
                });
                _Repositorio.SaveAll();
            }
        }
        #endregion Métodos Privados
    }
}
