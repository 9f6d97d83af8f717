using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.GerarDocumentoAutomatico.Enums;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.GerarDocumentoAutomatico
{
    /// <summary>
    /// Núcleo do serviço GerarDocumentoAutomatico: estado lido pelas partes da classe, o laço que gera as programações
    /// de embarque pendentes, início e parada.
    /// </summary>
    public partial class GerarDocumentoAutomatico
    {
        #region Constantes
        /// <summary>gerardocumentoautomatico.gerarprogramacaoembarque de um registro a processar; processado, recebe
        /// enuRotinaEmissaoAutomatica.GerarProgramacaoEmbarqueApartirColeta.</summary>
        public const int GerarProgramacaoEmbarquePendente = 1;
        #endregion Constantes

        #region Propriedades
        /// <summary>
        /// Volatile so the loop thread sees Parar's write without a lock. It is read before each
        /// pass, before each record and before the wait.
        /// </summary>
        public volatile bool bNonStop;
        public string EventoWindowsLog;
        public string EventoWindowsFonte;
        public global::Repositorio.Services.Maintenance.GerarDocumentoAutomatico ParametroSistema;
        private readonly ControleLacos _Lacos = new ControleLacos();
        #endregion Propriedades

        public GerarDocumentoAutomatico(string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            ParametroSistema = new global::Repositorio.Services.Maintenance.GerarDocumentoAutomatico(pEventoWindowsLog, pEventoWindowsFonte);
        }

        #region Início e parada
        /// <summary>
        /// Liga o serviço: uma thread para o laço das programações de embarque, quando o parâmetro o pede.
        /// </summary>
        public void Iniciar()
        {
            // Set before the thread starts, because the loop checks it on entry and would end at
            // once if it still read false.
            bNonStop = true;
            // With the parameter off, no thread starts. The loop also rereads it after each pass
            // and ends when it is off.
            if (!ParametroSistema.ProcessarGerarProgramacaoEmbarque)
                return;
            _Lacos.Iniciar(ExecutarProcedimentoGerarProgramacaoEmbarque);
        }

        /// <summary>
        /// Pede a parada do laço e espera, até o tempo dado, a passada em execução.
        /// </summary>
        public void Parar(int pEsperaMilissegundos = 5000)
        {
            // Cleared first so the running pass stops at the next record boundary and skips the
            // wait. A record already begun is finished.
            bNonStop = false;
            _Lacos.Parar(pEsperaMilissegundos);
        }
        #endregion Início e parada

        #region Laço
        /// <summary>
        /// Laço das programações de embarque: uma passada a cada TempoPadraoProcessamentoDocumentoAutomatico segundos;
        /// com ProcessarGerarProgramacaoEmbarque desligado, encerra após a passada.
        /// </summary>
        public void ExecutarProcedimentoGerarProgramacaoEmbarque()
        {
            try
            {
                while (bNonStop)
                {
                    try
                    {
                        using (var _Transacao = new Transacao())
                        {
                            var _Log = new LogIncluir(ParametroSistema.CodigoServico, EventoWindowsLog, EventoWindowsFonte, _Transacao.getContext());
                            _Transacao.SetProcedureLog(_Log.GravaLog);
                            ProcessarGerarProgramacaoEmbarque(_Transacao, _Log);
                        }
                    }
                    catch (Exception exLaco)
                    {
                        // An error outside the records, such as opening the transaction, goes to
                        // the Windows event log, and the loop carries on to the wait.
                        EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, exLaco);
                    }

                    // Checked after the pass, so turning the parameter off still lets one full
                    // pass run.
                    if (!ParametroSistema.ProcessarGerarProgramacaoEmbarque)
                        break;
                    // Zero or negative seconds become 1. A value of 30 waits 30000 ms; a value of
                    // 0 waits 1000 ms.
                    if (bNonStop)
                        Thread.Sleep(Math.Max(ParametroSistema.TempoPadraoProcessamentoDocumentoAutomatico, 1) * 1000);
                }
            }
            catch (Exception ex)
            {
                // Reached if the parameter read, the wait or the event logging above throws; the
                // thread's loop then ends.
                EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Uma passada: gera, cada um na sua transação, as programações de embarque dos registros pendentes que ainda não
        /// esgotaram as tentativas de emissão (gerardocumentoautomatico_controleemissao do tipo programação de embarque).
        /// </summary>
        public void ProcessarGerarProgramacaoEmbarque(Transacao pTransacao, LogIncluir plog)
        {
            try
            {
                List<gerardocumentoautomatico> _Pendentes;
                List<gerardocumentoautomatico_controleemissao> _Controles;
                // Read once per pass, in sequencia order. Rows that become pending during the pass
                // wait for the next one.
                using (var _Repositorio = new gerardocumentoautomaticoRepositorio(pTransacao.getContext()))
                    _Pendentes = _Repositorio.Get(x => x.gerarprogramacaoembarque == GerarProgramacaoEmbarquePendente).OrderBy(x => x.sequencia).ToList();
                using (var _Repositorio = new gerardocumentoautomatico_controleemissaoRepositorio(pTransacao.getContext()))
                    _Controles = _Repositorio.Get(x => x.tipodocumento == (int)enuTipoDocumentoEmissaoAutomatica.ProgramacaoEmbarque).ToList();

                foreach (var _Registro in _Pendentes)
                {
                    if (!bNonStop)
                        break;
                    // A record whose control row has reached QtdTentativaEmissao is skipped but
                    // stays pending. With a limit of 3, a row at 3 is skipped and a row at 2 is
                    // tried. Records with no control row are always tried.
                    if (_Controles.Any(c => c.sequencia == _Registro.sequencia && c.qtdtentativaemissao >= ParametroSistema.QtdTentativaEmissao))
                        continue;

                    // One transaction per record, so a failure rolls back only that record.
                    pTransacao.Begin();
                    try
                    {
                        // GerarProgramacaoEmbarqueApartirColeta catches and logs its own errors,
                        // so Commit runs even after a failure it logged. This catch sees what
                        // escapes, such as a failing Commit.
                        GerarProgramacaoEmbarqueApartirColeta(_Registro, pTransacao, plog);
                        pTransacao.Commit();
                    }
                    catch (Exception ex)
                    {
                        pTransacao.Rollback();
                        plog.GravarLog(enuTipoLog.Excecao, ToString() + ".ProcessarGerarProgramacaoEmbarque", exception: ex, e: EventoWindowsLog, f: EventoWindowsFonte);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while loading the lists ends the pass before any record is tried.
                plog.GravarLog(enuTipoLog.Excecao, ToString() + ".ProcessarGerarProgramacaoEmbarque", exception: ex, e: EventoWindowsLog, f: EventoWindowsFonte);
            }
        }
        #endregion Laço
    }
}
