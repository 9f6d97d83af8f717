using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Helpers.Enums;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.PelvivioImportEdi
{
    /// <summary>
    /// Serviço de importação EDI: a cada passada, para cada programação EDI ativa, entrega cada arquivo da pasta de origem
    /// ao executeImport do seu importador e depois chama o seu executeProcessing.
    /// </summary>
    public class PelvivioImportacao
    {
        #region Propriedades
        /// <summary>
        /// Volatile because Parar writes it from another thread while the loop thread reads it
        /// between passes and between sleep slices.
        /// </summary>
        public volatile bool bNonStop;
        public string EventoWindowsLog;
        public string EventoWindowsFonte;
        public global::Repositorio.Services.Maintenance.PelvivioImportaNotaFiscalSimples ParametroSistema;
        private readonly ControleLacos _Lacos = new ControleLacos();
        #endregion Propriedades

        public PelvivioImportacao(string pEventoWindowsLog, string pEventoWindowsFonte)
        {
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            ParametroSistema = new global::Repositorio.Services.Maintenance.PelvivioImportaNotaFiscalSimples(pEventoWindowsLog, pEventoWindowsFonte);
        }

        #region Início e parada
        /// <summary>Liga o laço de importação EDI numa thread.</summary>
        public void Iniciar()
        {
            // Set before handing the loop to _Lacos, so the first while test cannot see false and
            // end at once.
            bNonStop = true;
            _Lacos.Iniciar(ExecutarProcedimentoImportarEdi);
        }

        /// <summary>Pede a parada do laço e espera, até o tempo dado, a passada em execução.</summary>
        public void Parar(int pEsperaMilissegundos = 5000)
        {
            // Cleared before waiting, so the loop leaves at its next while test or sleep slice.
            bNonStop = false;
            _Lacos.Parar(pEsperaMilissegundos);
        }
        #endregion Início e parada

        #region Laço
        public void ExecutarProcedimentoImportarEdi()
        {
            // Between passes it sleeps TempoPadraoProcessamentoImportacaoEdi seconds, at least 1.
            // A value of 0 or -5 gives 1 s, and 60 gives up to 60 s, with a stop noticed within a
            // second.
            while (bNonStop)
            {
                // A failed pass is written to the Windows event log and the loop goes on.
                try
                {
                    ProcessarImportacaoEdi();
                }
                catch (Exception tException)
                {
                    EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, tException);
                }
                // With EDI processing switched off in the system parameters, the loop ends after
                // this single pass.
                if (ParametroSistema.ProcessarImportacaoEdi == false)
                    break;
                //Sleep, em fatias de um segundo para atender a parada
                for (int _Segundo = 0; bNonStop && _Segundo < Math.Max(1, ParametroSistema.TempoPadraoProcessamentoImportacaoEdi); _Segundo++)
                    Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Uma passada: cópia de segurança dos arquivos CTF, depois cada arquivo de cada programação ativa ao seu importador
        /// (máscara da programação, ou todos) e o processamento das pré-notas da programação. O log da passada grava em
        /// manutencao.logservico por uma conexão própria, fora das transações da importação.
        /// </summary>
        public void ProcessarImportacaoEdi()
        {
            using (var _TransacaoLog = new Transacao())
                ProcessarImportacaoEdi(new LogIncluir(enuCodigoServico.PelvivioImportacao, EventoWindowsLog, EventoWindowsFonte, _TransacaoLog.getContext()));
        }

        private void ProcessarImportacaoEdi(LogIncluir pLog)
        {
            try
            {
                var _Ctf = new global::Repositorio.Services.PelvivioImportaNotaFiscalSimples.PelvivioImportaNotaFiscalSimples(pLog);
                // The CTF backup copies run first, so every source file is copied before any
                // importer sees it.
                _Ctf.ImportaCTF();

                List<ediprogramacao> _Agendas;
                // Programações are read in a short transaction and ordered by sequencia, so the
                // agendas run in that order on every pass.
                using (var _Transacao = new Transacao(pLog.GravaLog))
                    _Agendas = new ediprogramacaoRepositorio(_Transacao.getContext()).Get(x => x.ativoinativo == 1).OrderBy(x => x.sequencia).ToList();

                foreach (var _Agenda in _Agendas)
                {
                    // Only types with an importer go on. Both CTF types share the one _Ctf
                    // instance and its log.
                    IImport _Importador = BuscarImportador(_Agenda, _Ctf);
                    if (_Importador == null)
                        continue;
                    try
                    {
                        // A missing source folder skips the whole agenda, including its
                        // executeProcessing.
                        if (!Directory.Exists(_Agenda.diretorioorigemimportacao))
                        {
                            pLog.GravarLog(enuTipoLog.Warning, this.ToString() + ".ProcessarImportacaoEdi", "Diretório de origem não encontrado: " + _Agenda.diretorioorigemimportacao + _Agenda.ToString());
                            continue;
                        }
                        string _Mascara = string.IsNullOrWhiteSpace(_Agenda.mascaraarquivo) ? "*.*" : _Agenda.mascaraarquivo.Trim();
                        // Files go in name order. The catch around each file keeps one bad file
                        // from stopping the rest.
                        foreach (var _Arquivo in new DirectoryInfo(_Agenda.diretorioorigemimportacao).GetFiles(_Mascara).OrderBy(x => x.Name))
                        {
                            try
                            {
                                _Importador.executeImport(_Arquivo, _Agenda);
                            }
                            catch (Exception ex)
                            {
                                pLog.GravarLog(enuTipoLog.Error, this.ToString() + ".executeImport", ex);
                            }
                        }
                        // Runs once per agenda after all its files, even when some of them failed
                        // to import.
                        _Importador.executeProcessing(_Agenda);
                    }
                    catch (Exception ex)
                    {
                        pLog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarImportacaoEdi", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                pLog.GravarLog(enuTipoLog.Error, this.ToString() + ".ProcessarImportacaoEdi", ex);
            }
        }

        /// <summary>Importador da programação: notas simples (CTF) para abastecimento e pedágio; null para os demais tipos.</summary>
        private static IImport BuscarImportador(ediprogramacao pAgenda, IImport pCtf)
        {
            if (pAgenda.tipoimportacao == (int)enuVerificaArquivoImportar.Abastecimento || pAgenda.tipoimportacao == (int)enuVerificaArquivoImportar.Pedagio)
                return pCtf;
            return null;
        }
        #endregion Laço
    }
}
