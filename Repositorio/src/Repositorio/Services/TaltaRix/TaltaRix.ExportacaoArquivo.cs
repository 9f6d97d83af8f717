/*
 * Runs the file-export loop on the shared bNonStop flag and ParametroSistema. Each pass opens one
 * Transacao and attaches a LogIncluir to it. It then asks the database function for the pending
 * records of each send type and hands them to that type's method. Every repository in the pass
 * shares the transaction's context. E-mail sending is handled here: each record's status, send
 * date, message id, reply text and attempt count are written back. Failures also get an
 * exportacaoarquivo_log line, and child records copy the parent's outcome.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Authentication;
using System.Threading;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.TaltaRix
{
    /// <summary>
    /// Laço da exportação de arquivos: busca os registros pendentes de arquivo.exportacaoarquivo por tipo de envio e os
    /// entrega ao envio por e-mail (TaltaRix.EmailExportacaoFTP.cs), por FTP/FTPS (TaltaRix.EmailExportacaoFTP.cs/TaltaRix.EnvioFTP.cs) ou para um diretório (TaltaRix.cs).
    /// </summary>
    public partial class TaltaRix
    {
        /// <summary>
        /// Valores de exportacaoarquivo.tipoenvio, parâmetro de fnc_exportacaoarquivo_buscaregistro_tipoenvio.
        /// </summary>
        public enum enumTipoEnvioExportacaoArquivo
        {
            /// <summary>
            /// Enum.GetValues returns these in ascending value order, so each pass handles
            /// Diretorio, then Email, then FTP.
            /// </summary>
            Diretorio = 1,
            Email = 2,
            FTP = 3
        }

        #region Laço
        /// <summary>
        /// A failing pass is written to the Windows event log and the loop keeps going. Only an
        /// exception outside the inner try ends the thread.
        /// </summary>
        public void ExecutarProcedimentoProcessarExportacaoArquivo()
        {
            try
            {
                while (bNonStop)
                {
                    try
                    {
                        // Opened and disposed once per pass, so a pass's work shares one context.
                        // The next pass starts fresh.
                        using (Transacao _Transacao = new Transacao())
                        {
                            var _Log = new LogIncluir(enuCodigoServico.TaltaRix, EventoWindowsLog, EventoWindowsFonte, _Transacao.getContext());
                            // Gives the transaction the log's GravaLog as its log callback.
                            _Transacao.SetProcedureLog(new Action<string>(_Log.GravaLog));

                            ProcessarExportacaoArquivo(_Transacao, _Log);
                        }
                    }
                    catch (Exception exLaco)
                    {
                        EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, exLaco);
                    }

                    // With the switch off the loop runs a single pass and stops.
                    if (!ParametroSistema.ProcessarExportacaoArquivo)
                    {
                        break;
                    }

                    // The sleep is one blocking call, so a stop request made during it is only
                    // seen after it returns.
                    if (bNonStop)
                    {
                        Thread.Sleep(BuscaTempoPadrao(ParametroSistema.TempoPadraoProcessamentoExportacaoArquivo, 1));
                    }
                }
            }
            catch (Exception ex)
            {
                EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Uma passada: os registros pendentes de cada tipo de envio, entregues ao método do tipo.
        /// </summary>
        private void ProcessarExportacaoArquivo(Transacao pTransacao, LogIncluir plog)
        {
            // Each send type has its own try, so an error fetching or sending one type does not
            // skip the others.
            foreach (enumTipoEnvioExportacaoArquivo _TipoEnvio in Enum.GetValues(typeof(enumTipoEnvioExportacaoArquivo)))
            {
                try
                {
                    List<fnc_exportacaoarquivo_buscaregistro_tipoenvio> _Registros;
                    using (var _Funcao = new fnc_exportacaoarquivo_buscaregistro_tipoenvioFuncao(pTransacao.getContext()))
                    {
                        // ToList runs the function while its object is still alive inside the
                        // using block.
                        _Registros = _Funcao.ExecutarList((int)_TipoEnvio).ToList();
                    }
                    if (_Registros.Count == 0)
                    {
                        continue;
                    }

                    // There is no default branch: each of the three enum values has its case.
                    switch (_TipoEnvio)
                    {
                        case enumTipoEnvioExportacaoArquivo.Email:
                            ProcessarExportacaoEmail(pTransacao, plog, _Registros);
                            break;
                        case enumTipoEnvioExportacaoArquivo.FTP:
                            ProcessarExportacaoFTP(pTransacao, plog, _Registros);
                            break;
                        case enumTipoEnvioExportacaoArquivo.Diretorio:
                            ProcessarExportacaoDiretorio(pTransacao, plog, _Registros);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The context name ends with the type, for example
                    // ".ProcessarExportacaoArquivo.Email".
                    plog.GravarLog(enuTipoLog.Erro, ToString() + ".ProcessarExportacaoArquivo." + _TipoEnvio, null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                }
            }
        }
        #endregion Laço

        #region E-mail
        /// <summary>
        /// Envia cada registro por e-mail pela conta da sua unidade e grava o resultado no registro.
        /// </summary>
        private void ProcessarExportacaoEmail(Transacao pTransacao, LogIncluir plog, List<fnc_exportacaoarquivo_buscaregistro_tipoenvio> pLstRegistro)
        {
            // Each record has its own try, so one failing record does not stop the rest of the
            // list.
            foreach (fnc_exportacaoarquivo_buscaregistro_tipoenvio _Registro in pLstRegistro)
            {
                try
                {
                    unidade _Unidade = null;
                    SslProtocols _SslProtocols = SslProtocols.None;
                    // The unit and its SSL protocols are looked up only when all four keys are
                    // present. Otherwise the send gets a null unit and SslProtocols.None.
                    if (_Registro.grupo.HasValue && _Registro.empresa.HasValue && _Registro.filial.HasValue && _Registro.unidade.HasValue)
                    {
                        using (unidadeRepositorio _unidadeRepositorio = new unidadeRepositorio(pTransacao.getContext()))
                        {
                            _Unidade = _unidadeRepositorio.Find(_Registro.grupo.Value, _Registro.empresa.Value, _Registro.filial.Value, _Registro.unidade.Value);
                        }
                        _SslProtocols = GetSslProtocols(pTransacao, plog, _Registro.grupo.Value, _Registro.empresa.Value, _Registro.filial.Value, _Registro.unidade.Value);
                    }

                    retProcessarRegistro _ret = ProcessarEnviarEmail(pTransacao, plog, _Registro, _Unidade, _SslProtocols, null);

                    using (exportacaoarquivoRepositorio _exportacaoarquivoRepositorio = new exportacaoarquivoRepositorio(pTransacao.getContext()))
                    {
                        // If the record is no longer found, no status is written. The error log
                        // and the child propagation below still run.
                        exportacaoarquivo _exportacaoarquivo = _exportacaoarquivoRepositorio.Find(_Registro.id);
                        if (_exportacaoarquivo != null)
                        {
                            // Status 3 on error and 2 on success. An error also clears dtenvio and
                            // the message id, while emailretornoenvio keeps the send's message
                            // either way. For example, a record with 2 attempts that fails again
                            // ends with situacao 3, dtenvio null and numerotentativaenvio 3. A
                            // null count becomes 1.
                            _exportacaoarquivo.situacao = _ret.erro ? 3 : 2;
                            _exportacaoarquivo.dtenvio = _ret.erro ? (DateTime?)null : DateTime.Now;
                            _exportacaoarquivo.emailidmensagem = _ret.erro ? null : _ret.idmensagem;
                            _exportacaoarquivo.emailretornoenvio = _ret.mensagem;
                            _exportacaoarquivo.numerotentativaenvio = (_exportacaoarquivo.numerotentativaenvio ?? 0) + 1;
                            // Only the named columns are marked for update.
                            _exportacaoarquivoRepositorio.Atualizar(_exportacaoarquivo, "situacao", "dtenvio", "emailidmensagem", "emailretornoenvio", "numerotentativaenvio");
                            _exportacaoarquivoRepositorio.SaveAll();
                        }
                    }

                    if (_ret.erro)
                    {
                        ExportacaoArquivoIncluirLog(pTransacao, plog, _Registro.id, _ret.mensagem);
                    }
                    // Runs after the parent's save, so the children copy the status just written.
                    if (_Registro.registropai == 1)
                    {
                        ProcessarExportacaoRegistrosFilhos(_Registro.id, pTransacao, plog);
                    }
                }
                catch (Exception ex)
                {
                    plog.GravarLog(enuTipoLog.Erro, ToString() + ".ProcessarExportacaoEmail.Registro", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                }
            }
        }
        #endregion E-mail

        #region Log e registros filhos
        /// <summary>
        /// Grava uma linha de arquivo.exportacaoarquivo_log para o registro.
        /// </summary>
        private void ExportacaoArquivoIncluirLog(Transacao pTransacao, LogIncluir plog, long pIdExportacaoArquivo, string pMensagem)
        {
            // Errors here are logged and swallowed, so a failed log line never interrupts the send
            // loop that called it.
            try
            {
                using (exportacaoarquivo_logRepositorio _Repositorio = new exportacaoarquivo_logRepositorio(pTransacao.getContext()))
                {
                    _Repositorio.Adicionar(new exportacaoarquivo_log
                    {
                        idexportacaoarquivo = pIdExportacaoArquivo,
                        dtinc = DateTime.Now,
                        mensagem = pMensagem
                    });
                    _Repositorio.SaveAll();
                }
            }
            catch (Exception ex)
            {
                plog.GravarLog(enuTipoLog.Erro, ToString() + ".ExportacaoArquivoIncluirLog", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
            }
        }

        /// <summary>
        /// Os registros filhos (idexportacaoarquivoregistropai) seguem o envio do registro pai: recebem a sua situação e data de envio.
        /// </summary>
        private void ProcessarExportacaoRegistrosFilhos(long pIdRegistroPai, Transacao pTransacao, LogIncluir plog)
        {
            try
            {
                using (exportacaoarquivoRepositorio _Repositorio = new exportacaoarquivoRepositorio(pTransacao.getContext()))
                {
                    exportacaoarquivo _Pai = _Repositorio.Find(pIdRegistroPai);
                    // Without the parent row there is nothing to copy, so the children are left as
                    // they are.
                    if (_Pai == null)
                    {
                        return;
                    }
                    List<exportacaoarquivo> _Filhos = _Repositorio.Get(x => x.idexportacaoarquivoregistropai == pIdRegistroPai).ToList();
                    foreach (exportacaoarquivo _Filho in _Filhos)
                    {
                        // Children copy the status, send date and message id, but not
                        // emailretornoenvio. Each child's attempt count goes up by one, starting
                        // from 0 when null.
                        _Filho.situacao = _Pai.situacao;
                        _Filho.dtenvio = _Pai.dtenvio;
                        _Filho.emailidmensagem = _Pai.emailidmensagem;
                        _Filho.numerotentativaenvio = (_Filho.numerotentativaenvio ?? 0) + 1;
                        _Repositorio.Atualizar(_Filho, "situacao", "dtenvio", "emailidmensagem", "numerotentativaenvio");
                    }
                    // One save covers all children. If it throws, the catch logs the error and no
                    // child gets a log line.
                    _Repositorio.SaveAll();
                    foreach (exportacaoarquivo _Filho in _Filhos)
                    {
                        // For example, parent 10 with status 3 gives each child the line "Situação
                        // 3 do registro pai 10 aplicada."
                        ExportacaoArquivoIncluirLog(pTransacao, plog, _Filho.id, string.Format("Situação {0} do registro pai {1} aplicada.", _Pai.situacao, pIdRegistroPai));
                    }
                }
            }
            catch (Exception ex)
            {
                plog.GravarLog(enuTipoLog.Erro, ToString() + ".ProcessarExportacaoRegistrosFilhos", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
            }
        }
        #endregion Log e registros filhos
    }
}
