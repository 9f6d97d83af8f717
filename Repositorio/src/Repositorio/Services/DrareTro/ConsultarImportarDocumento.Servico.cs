using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.DrareTro
{
    /// <summary>
    /// Núcleo do serviço IDEEService: estado lido pelas partes da classe, início e parada dos laços
    /// (envio ao IntechLog, pedidos e coletas do CYVELOR, importação dos XML de terceiros pela MultiCTe).
    /// </summary>
    public partial class ConsultarImportarDocumento
    {
        #region Propriedades
        /// <summary>
        /// volatile so each loop thread sees the value written by Parar. The loops test it only
        /// between passes, so a pass already running always finishes first.
        /// </summary>
        public volatile bool bNonStop;
        /// <summary>
        /// Static, so every instance shares the names set by the most recent constructor call; the
        /// loop methods and the logs read these.
        /// </summary>
        public static string EventoWindowsLog;
        public static string EventoWindowsFonte;
        private readonly ControleLacos _Lacos = new ControleLacos();
        #endregion Propriedades

        public ConsultarImportarDocumento(string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            // Must be set before Iniciar, because each loop reads its enable flags and wait times
            // from ParametroSistema on every pass.
            ParametroSistema = new IDEEService(pEventoWindowsLog, pEventoWindowsFonte);
        }

        #region Início e parada
        /// <summary>
        /// Liga o serviço: o laço do IntechLog sempre; o do CYVELOR e o da MultiCTe quando os seus parâmetros os habilitam.
        /// </summary>
        public void Iniciar()
        {
            // Set before any loop starts; a loop that found it false on entry would end without
            // running a pass.
            bNonStop = true;
            _Lacos.Iniciar(ThreadIntegracaoIntechLog);
            if (ParametroSistema.HabilitarIntegracaoCYVELOR)
                _Lacos.Iniciar(ThreadIntegracaoCYVELOR);
            if (ParametroSistema.HabilitarImportacaoMULTICTE)
                _Lacos.Iniciar(ThreadImportacaoMULTICTE);
        }

        /// <summary>
        /// Pede a parada dos laços e espera, até o tempo dado, os que estão em execução.
        /// </summary>
        public void Parar(int pEsperaMilissegundos = 5000)
        {
            // Cleared before waiting, so each loop leaves at its next check of bNonStop instead of
            // starting another pass.
            bNonStop = false;
            _Lacos.Parar(pEsperaMilissegundos);
        }
        #endregion Início e parada

        /// <summary>
        /// Tempo de espera em milissegundos para pTempoMinutos (no mínimo 1 minuto).
        /// </summary>
        public int BuscaTempoPadrao(int pTempoMinutos)
        {
            // Zero or negative minutes count as 1. For example, 0 gives 60000 ms and 5 gives
            // 300000 ms. Above 35791 minutes the int product overflows.
            return Math.Max(pTempoMinutos, 1) * 60 * 1000;
        }

        #region MULTICTE
        /// <summary>
        /// Laço da importação dos XML emitidos por terceiros (MultiCTe).
        /// </summary>
        public void ThreadImportacaoMULTICTE()
        {
            try
            {
                while (bNonStop)
                {
                    try
                    {
                        // A new transaction and log for each pass, so one pass's state does not
                        // carry into the next.
                        using (Transacao _Transacao = new Transacao())
                        {
                            LogIncluir _Log = new LogIncluir(enuCodigoServico.IDEEService, EventoWindowsLog, EventoWindowsFonte, _Transacao.getContext());
                            _Transacao.SetProcedureLog(_Log.GravaLog);
                            try
                            {
                                // Failures in the import are logged through the pass's log. The
                                // outer catch takes failures in creating the transaction or log,
                                // and those go straight to the Windows event log.
                                ProcessarImportacaoMULTICTE(_Transacao, _Log);
                            }
                            catch (Exception _Erro)
                            {
                                _Log.GravarLog(enuTipoLog.Error, ToString() + ".ThreadImportacaoMULTICTE", null, exception: _Erro, eventoWindowsLog: EventoWindowsLog, eventoWindowsFonte: EventoWindowsFonte);
                            }
                        }
                    }
                    catch (Exception exLaco)
                    {
                        EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, System.Diagnostics.EventLogEntryType.Error, exLaco);
                    }

                    // The flag is read again after every pass. Turning import off ends this
                    // thread, and only Iniciar starts it again.
                    if (!ParametroSistema.HabilitarImportacaoMULTICTE)
                        break;

                    // Skips the wait when a stop was requested during the pass.
                    if (bNonStop)
                        Thread.Sleep(BuscaTempoPadrao(ParametroSistema.TempoPadraoProcessamentoMULTICTE));
                }
            }
            catch (Exception _Erro)
            {
                EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, System.Diagnostics.EventLogEntryType.Error, _Erro);
            }
        }

        /// <summary>
        /// Uma passada por cada linha ativa de integracaoxmlemitidoterceiro_xml que importa XML. A versão e os indicadores
        /// de documento escolhem a rotina: versão 2 importa CT-e (Versao2); versão 1 importa MDF-e quando importaxmlmdfe = 1,
        /// senão CT-e quando importaxmlcte = 1. Cada linha serve a um tipo de documento (cada rotina avança a data específica).
        /// </summary>
        public void ProcessarImportacaoMULTICTE(Transacao pTransacao, LogIncluir plog)
        {
            List<integracaoxmlemitidoterceiro_xml> _Linhas;
            using (var _Repositorio = new integracaoxmlemitidoterceiro_xmlRepositorio(pTransacao.getContext()))
            {
                // Ordered by id, so rows are handled in the same order on every pass.
                _Linhas = _Repositorio.Get(x => x.ativo == 1 && x.importarxml == 1).OrderBy(x => x.id).ToList();
            }

            foreach (integracaoxmlemitidoterceiro_xml _Linha in _Linhas)
            {
                // Version 2 rows import only CT-e. importaxmlmdfe is ignored for them.
                if (_Linha.versao == 2)
                {
                    if (_Linha.importaxmlcte == 1)
                        ProcessarImportacaoMULTICTE_ImportarXMLCTe_Versao2(_Linha, pTransacao, plog);
                }
                else if (_Linha.importaxmlmdfe == 1)
                {
                    // Any version other than 2 lands here. MDF-e wins, so a row with both flags
                    // imports only MDF-e.
                    ProcessarImportacaoMULTICTE_ImportarXMLMDFe_Versao1(_Linha, pTransacao, plog);
                }
                else if (_Linha.importaxmlcte == 1)
                {
                    ProcessarImportacaoMULTICTE_ImportarXMLCTe_Versao1(_Linha, pTransacao, plog);
                }
            }
        }
        #endregion MULTICTE
    }
}
