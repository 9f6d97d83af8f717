/*
 * Copies the files attached to pending export records into each record's target directory and
 * saves the outcome on the record. ProcessarExportacaoDiretorio walks the records, calls
 * ProcessarEnviarDiretorio for each one, then updates situacao, dtenvio and the attempt counter
 * through a repository built on the transaction's context. It then writes any error to the
 * record's log and, for parent records, calls ProcessarExportacaoRegistrosFilhos.
 * ProcessarEnviarDiretorio takes each pending file from the database or downloads it from the
 * service at cUrlIxlaNorWS, writes it to disk and checks its size. It stops at the first failing
 * file and reports the failure in a retProcessarRegistro instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Web.Configuration;
using System.Web.Services;
using System.Xml.XPath;
using System.Net.Http;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using DrateVio.Tools.Helpers;

namespace Repositorio.Services.TaltaRix
{
    public partial class TaltaRix
    {
        #region Exportação
        /// <summary>
        /// Método que exporta para o diretório informado os arquivos dos registros de exportação arquivo
        /// </summary>
        private void ProcessarExportacaoDiretorio(Transacao pTransacao, LogIncluir plog, List<fnc_exportacaoarquivo_buscaregistro_tipoenvio> pLstRegistro)
        {
            // The catch sits outside the foreach, so an exception on one record stops all the
            // records after it; it is only logged.
            try
            {
                foreach (fnc_exportacaoarquivo_buscaregistro_tipoenvio registro in pLstRegistro)
                {
                    // ProcessarEnviarDiretorio catches its own exceptions and always returns a
                    // result, so the status update below runs even when the export failed.
                    retProcessarRegistro ret = ProcessarEnviarDiretorio(pTransacao, plog, registro);
                    // A new repository is created for each record over the shared transaction
                    // context and disposed at the end of each pass.
                    using (exportacaoarquivoRepositorio exportacaoarquivoRepositorio = new exportacaoarquivoRepositorio(pTransacao.getContext()))
                    {
                        // The list items are function-result rows, not tracked entities, so the
                        // exportacaoarquivo entity is loaded by id before it can be updated.
                        exportacaoarquivo exportacaoarquivo = exportacaoarquivoRepositorio.Find(registro.id);
                        if (exportacaoarquivo != null)
                        {
                            if (ret.erro)
                            {
                                // On failure the status becomes 3 and the send date is cleared; on
                                // success it becomes 2 with the current time.
                                exportacaoarquivo.situacao = 3;
                                exportacaoarquivo.dtenvio = null;
                            }
                            else
                            {

                                exportacaoarquivo.situacao = 2;
                                exportacaoarquivo.dtenvio = DateTime.Now;
                            }

                            // The counter goes up on both outcomes, so it counts every attempt and
                            // not only the failed ones.
                            exportacaoarquivo.numerotentativaenvio = exportacaoarquivo.numerotentativaenvio + 1;

                            // Only these three columns are marked for update, and SaveAll persists
                            // them right away for each record.
                            exportacaoarquivoRepositorio.Atualizar(exportacaoarquivo, new string[] { "situacao", "dtenvio", "numerotentativaenvio" });
                            exportacaoarquivoRepositorio.SaveAll();
                        }
                        else
                        {
                            // A missing record is only logged; the send error below is still
                            // written and child records are still processed.
                            string cMsg = string.Format("Processo Abortado! Registro exportação arquivo de código {0} não encontrado.", registro.id);

                            plog.GravarLog(enuTipoLog.ERRO, this.ToString() + ".ProcessarExportacaoDiretorio.Registro", cMsg);
                        }
                    }
                    // The failure message is written to the record's own log after the status has
                    // been saved.
                    if (ret.erro)
                    {
                        ExportacaoArquivoIncluirLog(pTransacao, plog, registro.id, ret.mensagem);
                    }
                    // Child records are processed whenever registropai is 1, whether or not the
                    // parent's files were written.
                    if (registro.registropai == 1)
                    {
                        ProcessarExportacaoRegistrosFilhos(registro.id, pTransacao, plog);
                    }
                }
            }
            catch (Exception exErro)
            {
                // This records the exception in the log together with the configured Windows event
                // log and source names.
                plog.GravarLog(enuTipoLog.ERRO, this.ToString() + ".ProcessarExportacaoDiretorio", null, null, null, null, null, null, null, null, null, null, null, null, null, null, exErro, EventoWindowsLog, EventoWindowsFonte);
            }
        }

        /// <summary>
        /// Returns erro and mensagem instead of throwing. It returns at the first failing file, so
        /// files already written for the same record stay in the directory.
        /// </summary>
        private retProcessarRegistro ProcessarEnviarDiretorio(Transacao pTransacao, LogIncluir plog, fnc_exportacaoarquivo_buscaregistro_tipoenvio pRegistro)
        {
            retProcessarRegistro _ret = new retProcessarRegistro();

            try
            {
                // Without a directory nothing is logged or written, and the caller marks the
                // record as failed.
                if (string.IsNullOrEmpty(pRegistro.diretorioexportacao))
                {
                    _ret.erro = true;
                    _ret.mensagem = string.Format("Processo Abortado! O diretório não foi informado.");
                    return _ret;
                }
                ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Exportando Arquivo Via Diretorio {0}", pRegistro.diretorioexportacao));
                ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Buscando Arquivos pendentes de envio"));

                using (exportacaoarquivo_arquivobinarioRepositorio exportacaoarquivo_arquivobinarioRepositorio = new exportacaoarquivo_arquivobinarioRepositorio(pTransacao.getContext()))
                {
                    // Selects this record's links with tipoarquivo 1 and situacao 1, 3 or 4, and
                    // materializes them with ToList before the loop. This method never changes the
                    // links' situacao.
                    foreach (exportacaoarquivo_arquivobinario _exportacaoarquivo_arquivobinario in exportacaoarquivo_arquivobinarioRepositorio.Get(x => x.idexportacaoarquivo == pRegistro.id && new List<int> { 1, 3, 4 }.Contains(x.situacao) && x.tipoarquivo == 1).ToList())
                    {
                        byte[] _ArquivoBinario = null;
                        string cNomeArquivo = null;
                        string cExtensao = null;
                        // With tipoarmazenamento 1 on the link, the content comes from the
                        // arquivobinario row it points to; otherwise the link row holds the name,
                        // extension and content itself.
                        if (_exportacaoarquivo_arquivobinario.tipoarmazenamento == 1)
                        {
                            using (arquivobinarioRepositorio arquivobinarioRepositorio = new arquivobinarioRepositorio(pTransacao.getContext()))
                            {
                                var _arquivobinario = arquivobinarioRepositorio.Find(_exportacaoarquivo_arquivobinario.idarquivobinario);
                                // If the referenced row is missing, _ArquivoBinario stays null and
                                // the check further down returns an error naming idarquivobinario.
                                if (_arquivobinario != null)
                                {
                                    cNomeArquivo = _arquivobinario.nomearquivo;
                                    cExtensao = _arquivobinario.extensao;

                                    //Conteudo arquivo binario
                                    if (_arquivobinario.tipoarmazenamento == 1)
                                    {
                                        // The arquivobinario row's own tipoarmazenamento decides
                                        // the source: 1 reads the stored column, and any other
                                        // value downloads the content from the service.
                                        _ArquivoBinario = _arquivobinario.conteudoarquivo;
                                    }
                                    else
                                    {
                                        // Without the service URL the download cannot be
                                        // attempted, so the whole record fails.
                                        if (string.IsNullOrEmpty(cUrlIxlaNorWS))
                                        {
                                            _ret.erro = true;
                                            _ret.mensagem = "Processo Abortado! Não foi possível obter a URL do IxlaNorWS para efetuar download do arquivo.";
                                            return _ret;
                                        }
                                        try
                                        {
                                            using (WebClient client = new WebClient())
                                            {
                                                // The path is appended straight to the base URL, so
                                                // for id 42 it adds
                                                // "Arquivo.svc/GetArquivoBinario/42", and
                                                // cUrlIxlaNorWS must already end with a separator.
                                                _ArquivoBinario = client.DownloadData(string.Format("{0}Arquivo.svc/GetArquivoBinario/{1}", cUrlIxlaNorWS, _arquivobinario.id));
                                            }
                                        }
                                        catch (Exception exDownload)
                                        {
                                            plog.GravarLog(enuTipoLog.ERRO, this.ToString() + ".ProcessarEnviarEmail.DownloadArquivoIxlaNorWS", null, null, null, null, null, null, null, null, null, null, null, null, null, null, exDownload, EventoWindowsLog, EventoWindowsFonte);
                                            // Null parts become empty strings, so the formatted
                                            // message never fails on a missing inner exception or
                                            // stack trace.
                                            string _Message = exDownload.Message == null ? "" : exDownload.Message.ToString();
                                            string _InnerException = exDownload.InnerException == null ? "" : exDownload.InnerException.ToString();
                                            string _StackTrace = exDownload.StackTrace == null ? "" : exDownload.StackTrace.ToString();
                                            _ret.erro = true;
                                            _ret.mensagem = string.Format(
                                                 "Message: {0}," + Environment.NewLine +
                                                 " InnerException: {1}," + Environment.NewLine +
                                                 " StackTrace: {2}",
                                                 _Message, _InnerException, _StackTrace
                                                 );
                                            return _ret;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            _ArquivoBinario = _exportacaoarquivo_arquivobinario.conteudoarquivo;
                            cNomeArquivo = _exportacaoarquivo_arquivobinario.nomearquivo;
                            cExtensao = _exportacaoarquivo_arquivobinario.extensao;
                        }

                        // Both a missing arquivobinario row and a null content column end here.
                        // The message names idarquivobinario when the link has one, and the link's
                        // own id otherwise.
                        if (_ArquivoBinario == null)
                        {
                            _ret.erro = true;
                            if (_exportacaoarquivo_arquivobinario.idarquivobinario != null)
                            {
                                _ret.mensagem = string.Format("Processo Abortado! Arquivo binário de id {0} não encontrado.", _exportacaoarquivo_arquivobinario.idarquivobinario);
                            }
                            else
                            {
                                _ret.mensagem = string.Format("Processo Abortado! Não foi possível obter o arquivo de id {0}.", _exportacaoarquivo_arquivobinario.id);
                            }

                            return _ret;
                        }

                        // The name is the original name without its extension or directory, plus
                        // the extension with dots removed, so "relatorio.txt" with ".csv" gives
                        // "relatorio.csv". A null extensao throws here, and the outer catch turns
                        // that into an error result.
                        string cDestinoArquivoFull = string.Format("{0}.{1}", Path.GetFileNameWithoutExtension(cNomeArquivo), cExtensao.Replace(".", ""));
                        if (Path.GetExtension(cDestinoArquivoFull).ToLower() == ".csv" || Path.GetExtension(cDestinoArquivoFull).ToLower() == ".xls")
                        {
                            // CSV and XLS content is decoded as UTF-8 and re-encoded in
                            // Encoding.Default. Characters that Encoding.Default cannot represent
                            // are replaced, and the byte count can change.
                            _ArquivoBinario = Encoding.Default.GetBytes(Encoding.UTF8.GetString(_ArquivoBinario));
                        }

                        try
                        {
                            // This stays -1 only if the stream is never opened, and by then an
                            // exception has already left the block.
                            long tamanhoArquivoAOrigem = -1;
                            using (MemoryStream streamArquivo = new MemoryStream(_ArquivoBinario))
                            {
                                // The expected size is taken after any re-encoding, so it matches
                                // the bytes actually written.
                                tamanhoArquivoAOrigem = streamArquivo.Length;
                                ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Gravando arquivo {0}", cDestinoArquivoFull));
                                // Path.Combine joins the directory and the file name. A false
                                // return from gravarArquivo ends the method before the size check.
                                if (!Arquivo.gravarArquivo(Path.Combine(pRegistro.diretorioexportacao, string.Format("{0}", cDestinoArquivoFull)), streamArquivo))
                                {
                                    _ret.erro = true;
                                    _ret.mensagem = string.Format("Processo Abortado! Não foi possivel salvar o arquivo {0} no diretório {1}", cDestinoArquivoFull, pRegistro.diretorioexportacao);
                                    return _ret;
                                }
                            }
                            ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Verificando Arquivo Gravado {0}", cDestinoArquivoFull));
                            // The written file's size is read back from disk; the branch below
                            // treats -1 as "size unavailable".
                            long tamanhoArquivoB = Arquivo.tamanhoArquivo(Path.Combine(pRegistro.diretorioexportacao, string.Format("{0}", cDestinoArquivoFull)));

                            // When the size is unavailable, it is only logged and the file counts
                            // as written. A different real size deletes the file and fails the
                            // record.
                            if (tamanhoArquivoAOrigem != tamanhoArquivoB)
                            {
                                if (tamanhoArquivoB == -1)
                                {
                                    ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Não foi possível obter o tamanho do arquivo {0} no diretório.", cDestinoArquivoFull));
                                }
                                else
                                {
                                    Arquivo.excluirArquivo(Path.Combine(pRegistro.diretorioexportacao, string.Format("{0}", cDestinoArquivoFull)));
                                    _ret.erro = true;
                                    _ret.mensagem = string.Format("Processo Abortado! O arquivo {0} foi corrompido ", cDestinoArquivoFull);
                                    return _ret;
                                }
                            }
                        }
                        catch (Exception exArquivo)
                        {
                            // An exception while writing or checking the file is logged, and the
                            // possibly partial file is deleted.
                            plog.GravarLog(enuTipoLog.ERRO, this.ToString() + ".ProcessarExportacaoDiretorio", null, null, null, null, null, null, null, null, null, null, null, null, null, null, exArquivo, EventoWindowsLog, EventoWindowsFonte);
                            ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Ocorreu um erro ao tentar exportar o arquivo {0}", cDestinoArquivoFull));
                            // Errors from the delete are swallowed so that the original exception
                            // is the one reported.
                            try
                            {
                                Arquivo.excluirArquivo(Path.Combine(pRegistro.diretorioexportacao, string.Format("{0}", cDestinoArquivoFull)));
                            }
                            catch
                            {
                            }
                            string _Message = exArquivo.Message == null ? "" : exArquivo.Message.ToString();
                            string _InnerException = exArquivo.InnerException == null ? "" : exArquivo.InnerException.ToString();
                            string _StackTrace = exArquivo.StackTrace == null ? "" : exArquivo.StackTrace.ToString();
                            _ret.erro = true;
                            _ret.mensagem = string.Format(
                                    "Message: {0}," + Environment.NewLine +
                                    " InnerException: {1}," + Environment.NewLine +
                                    " StackTrace: {2}",
                                    _Message, _InnerException, _StackTrace
                                    );

                            return _ret;
                        }
                    }
                }

                // Reached only when every selected file was written, including when the query
                // found no files at all.
                _ret.erro = false;
                _ret.mensagem = "Sucesso!!";
            }
            catch (Exception exErro)
            {
                // Catches failures outside the per-file handling, such as repository or logging
                // errors, and turns them into the same three-part error message.
                plog.GravarLog(enuTipoLog.ERRO, this.ToString() + ".ProcessarExportacaoDiretorio", null, null, null, null, null, null, null, null, null, null, null, null, null, null, exErro, EventoWindowsLog, EventoWindowsFonte);
                string _Message = exErro.Message == null ? "" : exErro.Message.ToString();
                string _InnerException = exErro.InnerException == null ? "" : exErro.InnerException.ToString();
                string _StackTrace = exErro.StackTrace == null ? "" : exErro.StackTrace.ToString();
                _ret.erro = true;
                _ret.mensagem = string.Format(
                        "Message: {0}," + Environment.NewLine +
                        " InnerException: {1}," + Environment.NewLine +
                        " StackTrace: {2}",
                        _Message, _InnerException, _StackTrace
                        );
            }
            // Both the success path and the outer catch return from here; every other failure has
            // already returned early.
            return _ret;

        }
        #endregion
    }
}
