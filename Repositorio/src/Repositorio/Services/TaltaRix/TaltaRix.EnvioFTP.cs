/*
 * Both methods export the files attached to one export record (pRegistro.id) to a remote server,
 * using repositories that share the transaction's context. Each selects attachment rows with
 * situacao 1, 3 or 4 and tipoarquivo 1, then resolves each row's bytes and builds a file name. The
 * bytes come from a linked arquivobinario row (inline, or downloaded from cUrlIxlaNorWS) or from
 * the attachment row itself. CSV/XLS content is re-encoded before upload. The FTP variant checks
 * the remote size after upload and the FTPS variant trusts the helper's return code. Both stop at
 * the first failing file, leave earlier uploads in place and report through retProcessarRegistro's
 * erro and mensagem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Repositorio.Entidades.Repositorios;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Util;
using Repositorio.Services.Maintenance;
using System.IO;
using Repositorio.Entidades.Funcoes;
using System.Web;
using System.Net;

namespace Repositorio.Services.TaltaRix
{
    public partial class TaltaRix
    {
        #region ProcessarEnviarFTP
        /// <summary>
        /// Returns erro = false with "Sucesso!" only when every selected file was uploaded and
        /// passed the size check; an empty selection also counts as success. Every failure path
        /// returns erro = true with a message instead of throwing.
        /// </summary>
        private retProcessarRegistro ProcessarEnviarFTP(Transacao pTransacao, LogIncluir plog, fnc_exportacaoarquivo_buscaregistro_tipoenvio pRegistro, FTPHelperExportacao pFtp)
        {
            retProcessarRegistro retorno = new retProcessarRegistro();
            try
            {
                using (var exportacaoarquivo_arquivobinarioRepositorio = new exportacaoarquivo_arquivobinarioRepositorio(pTransacao.getContext()))
                {
                    // ToList runs the query once, before the loop opens further repositories on
                    // the same context. The situacao list {1, 3, 4} and tipoarquivo 1 are the only
                    // filters besides the export id.
                    var lstDadosArquivo = exportacaoarquivo_arquivobinarioRepositorio.Get(x => x.idexportacaoarquivo == pRegistro.id && new List<Int32>() { 1, 3, 4 }.Contains(x.situacao) && x.tipoarquivo == 1).ToList();
                    foreach (var item in lstDadosArquivo)
                    {
                        byte[] Conteudo = null;
                        string NomeArquivo = null;
                        string Extensao = null;
                        // An attachment with tipoarmazenamento 1 only points to a separate
                        // arquivobinario row via idarquivobinario. Any other value means name,
                        // extension and bytes are stored on the attachment row itself.
                        if (item.tipoarmazenamento == 1)
                        {
                            using (var ArquivoBinarioRepositorio = new arquivobinarioRepositorio(pTransacao.getContext()))
                            {
                                // If no row is found, Conteudo stays null and the check below
                                // aborts with a message naming idarquivobinario.
                                var arquivobinario = ArquivoBinarioRepositorio.Find(item.idarquivobinario);
                                if (arquivobinario != null)
                                {
                                    NomeArquivo = arquivobinario.nomearquivo;
                                    Extensao = arquivobinario.extensao;
                                    var Tamanho = arquivobinario.tamanho.HasValue ? arquivobinario.tamanho.Value : 0;
                                    // Here tipoarmazenamento 1 means the bytes are in
                                    // conteudoarquivo. Any other value fetches them over HTTP from
                                    // the web service.
                                    if (arquivobinario.tipoarmazenamento == 1)
                                    {
                                        Conteudo = arquivobinario.conteudoarquivo;
                                    }
                                    else
                                    {
                                        // Without a configured base URL the download cannot be
                                        // built, so the whole export aborts rather than skipping
                                        // the file.
                                        if (string.IsNullOrEmpty(cUrlIxlaNorWS))
                                        {
                                            retorno.erro = true;
                                            retorno.mensagem = "Processo Abortado! Não foi possível obter a URL do IxlaNorWS para efetuar download do arquivo.";
                                            return retorno;
                                        }

                                        try
                                        {
                                            using (WebClient client = new WebClient())
                                            {
                                                // The base URL is concatenated directly, so it must
                                                // end with "/". For example, base "{base}/" and id
                                                // 42 give "{base}/Arquivo.svc/GetArquivoBinario/42".
                                                // The response body is taken as the file content.
                                                Conteudo = client.DownloadData(string.Format(@"{0}Arquivo.svc/GetArquivoBinario/{1}", this.cUrlIxlaNorWS, arquivobinario.id));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A download failure is logged and aborts the export
                                            // with the exception's message, inner exception and
                                            // stack trace joined by line breaks.
                                            plog.GravarLog(enuTipoLog.Erro, $"{this.ToString()}.ProcessarEnviarEmail.DownloadArquivoIxlaNorWS", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                                            var strMessage = ex.Message == null ? "" : ex.Message.ToString();
                                            var strInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                                            var strStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                                            retorno.erro = true;
                                            retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);
                                            return retorno;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Conteudo = item.conteudoarquivo;
                            NomeArquivo = item.nomearquivo;
                            Extensao = item.extensao;
                            var Tamanho = item.tamanho.HasValue ? item.tamanho.Value : 0;
                        }

                        // A null Conteudo covers a missing arquivobinario row or a null content
                        // column; an empty array passes this check. The message names
                        // idarquivobinario when the attachment has one, otherwise the attachment's
                        // own id.
                        if (Conteudo == null)
                        {
                            retorno.erro = true;
                            if (item.idarquivobinario.HasValue)
                            {
                                retorno.mensagem = string.Format("Processo Abortado! Arquivo binário de id {0} não encontrado.", item.idarquivobinario);
                            }
                            else
                            {
                                retorno.mensagem = string.Format("Processo Abortado! Não foi possível obter o arquivo de id {0}.", item.id);
                            }
                            return retorno;
                        }

                        // The name's own extension is replaced by Extensao with every dot removed.
                        // For example, NomeArquivo "nota.txt" with Extensao ".csv" or "csv" both
                        // give "nota.csv". A null Extensao throws here, outside the inner try, so
                        // the outer catch reports it.
                        string strNomeArquivo = $"{Path.GetFileNameWithoutExtension(NomeArquivo)}.{(Extensao.Replace(".", ""))}";
                        // Lower-casing makes ".CSV" and ".Xls" take this branch too.
                        if (Path.GetExtension(strNomeArquivo).ToLower() == ".csv" || Path.GetExtension(strNomeArquivo).ToLower() == ".xls")
                        {
                            // The bytes are decoded as UTF-8 and re-encoded with Encoding.Default,
                            // which can change the length. For example, "ç" is two bytes in UTF-8
                            // and one in a single-byte ANSI code page. This runs before the length
                            // is measured, so the later size comparison uses the bytes actually
                            // uploaded.
                            Conteudo = Encoding.Default.GetBytes(Encoding.UTF8.GetString(Conteudo));
                        }

                        // The -1 is always overwritten; the MemoryStream's Length equals
                        // Conteudo.Length.
                        var tamanhoArquivo = (Int64)(-1);
                        using (var memoryStream = new MemoryStream(Conteudo))
                        {
                            tamanhoArquivo = memoryStream.Length;
                        }

                        try
                        {
                            // Each stage writes a per-export log line first, so the last entry
                            // shows where a failure happened.
                            this.ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Gravando arquivo {0}", strNomeArquivo));
                            pFtp.uploadByteArray(strNomeArquivo, Conteudo);

                            this.ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Verificando Arquivo Gravado {0}", strNomeArquivo));
                            // The lookup uses an empty directory and the upper-cased file name,
                            // while the upload used the name's original case.
                            var InformacaoArquivo = pFtp.listarArquivoDetalhe("", strNomeArquivo.ToUpper());
                            var tamanhoArquivoGravado = InformacaoArquivo.Size;
                            // A remote size of -1 means the size could not be read: this is only
                            // logged and the file is accepted. Any other mismatch deletes the
                            // remote file and aborts. For example, a local 1024 bytes against a
                            // remote 1000 bytes triggers a delete, while a remote -1 lets the loop
                            // continue.
                            if (tamanhoArquivo != tamanhoArquivoGravado)
                            {
                                if (tamanhoArquivoGravado == -1)
                                {
                                    this.ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Não foi possível obter o tamanho do arquivo {0} após upload.", strNomeArquivo));
                                }
                                else
                                {
                                    pFtp.deleteFile(strNomeArquivo);
                                    retorno.erro = true;
                                    retorno.mensagem = string.Format("Processo Abortado! O arquivo {0} foi corrompido ", strNomeArquivo);
                                    return retorno;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Covers exceptions from logging, upload, listing or delete in the
                            // block above. The failure is logged, the partial remote file is
                            // removed and the export aborts.
                            plog.GravarLog(enuTipoLog.Erro, $"{this.ToString()}.ProcessarEnviarFTP", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                            this.ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Ocorreu um erro ao tentar exportar o arquivo {0}", strNomeArquivo));
                            try
                            {
                                // The delete has its own empty catch, so a failing delete never
                                // replaces the original exception in the returned message.
                                pFtp.deleteFile(strNomeArquivo);
                            }
                            catch { }
                            var strMessage = ex.Message == null ? "" : ex.Message.ToString();
                            var strInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                            var strStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                            retorno.erro = true;
                            retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);
                            return retorno;
                        }
                    }
                    // Reached only after every item has passed; earlier returns skip this.
                    retorno.erro = false;
                    retorno.mensagem = "Sucesso!";
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the per-file upload try, such as the repository query,
                // name building or re-encoding, and turns it into an error result.
                plog.GravarLog(enuTipoLog.Erro, $"{this.ToString()}.ProcessarEnviarFTP", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                var strMessage = ex.Message == null ? "" : ex.Message.ToString();
                var strInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var strStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);
            }
            // On the success path this returns the values set after the loop. After the outer
            // catch it returns the error result.
            return retorno;
        }
        #endregion

        #region ProcessarEnviarFTPS
        /// <summary>
        /// File selection, content resolution, naming and re-encoding follow ProcessarEnviarFTP.
        /// Only the upload step differs: one of the two helpers is used, chosen by
        /// ParametroSistema.UsarUploadFTPWinSCP, and the remote size is not checked.
        /// </summary>
        private retProcessarRegistro ProcessarEnviarFTPS(Transacao pTransacao, LogIncluir plog, fnc_exportacaoarquivo_buscaregistro_tipoenvio pRegistro, FTPSHelper pFtp, FTPSHelperWinSCP pFtpWinSCP)
        {
            retProcessarRegistro retorno = new retProcessarRegistro();
            try
            {
                using (var exportacaoarquivo_arquivobinarioRepositorio = new exportacaoarquivo_arquivobinarioRepositorio(pTransacao.getContext()))
                {
                    var lstDadosArquivo = exportacaoarquivo_arquivobinarioRepositorio.Get(x => x.idexportacaoarquivo == pRegistro.id && new List<Int32>() { 1, 3, 4 }.Contains(x.situacao) && x.tipoarquivo == 1).ToList();
                    foreach (var item in lstDadosArquivo)
                    {
                        byte[] Conteudo = null;
                        string NomeArquivo = null;
                        string Extensao = null;
                        // Same rule as the FTP variant: 1 means the bytes live in the linked
                        // arquivobinario row, anything else means the attachment row holds them.
                        if (item.tipoarmazenamento == 1)
                        {
                            using (var ArquivoBinarioRepositorio = new arquivobinarioRepositorio(pTransacao.getContext()))
                            {
                                var arquivobinario = ArquivoBinarioRepositorio.Find(item.idarquivobinario);
                                if (arquivobinario != null)
                                {
                                    NomeArquivo = arquivobinario.nomearquivo;
                                    Extensao = arquivobinario.extensao;
                                    var Tamanho = arquivobinario.tamanho.HasValue ? arquivobinario.tamanho.Value : 0;
                                    if (arquivobinario.tipoarmazenamento == 1)
                                    {
                                        Conteudo = arquivobinario.conteudoarquivo;
                                    }
                                    else
                                    {
                                        // An empty URL aborts the export, because content stored
                                        // outside the database can only be fetched through this
                                        // service.
                                        if (string.IsNullOrEmpty(cUrlIxlaNorWS))
                                        {
                                            retorno.erro = true;
                                            retorno.mensagem = "Processo Abortado! Não foi possível obter a URL do IxlaNorWS para efetuar download do arquivo.";
                                            return retorno;
                                        }

                                        try
                                        {
                                            using (WebClient client = new WebClient())
                                            {
                                                // As in the FTP variant, the base URL must end with
                                                // "/" for the path to form correctly.
                                                Conteudo = client.DownloadData(string.Format(@"{0}Arquivo.svc/GetArquivoBinario/{1}", this.cUrlIxlaNorWS, arquivobinario.id));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            plog.GravarLog(enuTipoLog.Erro, $"{this.ToString()}.ProcessarEnviarEmail.DownloadArquivoIxlaNorWS", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                                            var strMessage = ex.Message == null ? "" : ex.Message.ToString();
                                            var strInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                                            var strStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                                            retorno.erro = true;
                                            retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);
                                            return retorno;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Conteudo = item.conteudoarquivo;
                            NomeArquivo = item.nomearquivo;
                            Extensao = item.extensao;
                            var Tamanho = item.tamanho.HasValue ? item.tamanho.Value : 0;
                        }

                        // A null content aborts with the same id choice as the FTP variant; an
                        // empty array is uploaded as is.
                        if (Conteudo == null)
                        {
                            retorno.erro = true;
                            if (item.idarquivobinario.HasValue)
                            {
                                retorno.mensagem = string.Format("Processo Abortado! Arquivo binário de id {0} não encontrado.", item.idarquivobinario);
                            }
                            else
                            {
                                retorno.mensagem = string.Format("Processo Abortado! Não foi possível obter o arquivo de id {0}.", item.id);
                            }
                            return retorno;
                        }

                        // Built the same way: the name without its extension, plus Extensao with
                        // its dots removed.
                        string strNomeArquivo = $"{Path.GetFileNameWithoutExtension(NomeArquivo)}.{(Extensao.Replace(".", ""))}";
                        if (Path.GetExtension(strNomeArquivo).ToLower() == ".csv" || Path.GetExtension(strNomeArquivo).ToLower() == ".xls")
                        {
                            // Re-encoding from UTF-8 to Encoding.Default applies only to .csv and
                            // .xls names, compared case-insensitively.
                            Conteudo = Encoding.Default.GetBytes(Encoding.UTF8.GetString(Conteudo));
                        }

                        var tamanhoArquivo = (Int64)0;
                        using (var memoryStream = new MemoryStream(Conteudo))
                        {
                            tamanhoArquivo = memoryStream.Length;
                        }

                        try
                        {
                            this.ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Gravando arquivo {0}", strNomeArquivo));

                            int intResultadoArquivo = 0;
                            // The flag is read once per file, so all files in one call use the
                            // same helper only if the setting stays unchanged during the loop.
                            if (ParametroSistema.UsarUploadFTPWinSCP)
                            {
                                intResultadoArquivo = pFtpWinSCP.Upload(Conteudo, strNomeArquivo);
                            }
                            else
                            {
                                intResultadoArquivo = pFtp.Upload(Conteudo, strNomeArquivo);
                            }

                            // Only a return value of exactly 1 counts as success. Any other value
                            // aborts without trying to delete what may have reached the server.
                            if (intResultadoArquivo != 1)
                            {
                                retorno.erro = true;
                                retorno.mensagem = string.Format("Processo Abortado! Houve um erro ao tentar fazer upload do arquivo {0}.", strNomeArquivo);
                                return retorno;
                            }

                        }
                        catch (Exception ex)
                        {
                            // Unlike the FTP variant, this path attempts no remote delete after an
                            // exception. It logs the error, adds a per-export log line and returns
                            // the exception details.
                            plog.GravarLog(enuTipoLog.Erro, $"{this.ToString()}.ProcessarEnviarFTPS", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                            this.ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, string.Format("Ocorreu um erro ao tentar exportar o arquivo {0}", strNomeArquivo));
                            var strMessage = ex.Message == null ? "" : ex.Message.ToString();
                            var strInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                            var strStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                            retorno.erro = true;
                            retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);
                            return retorno;
                        }
                    }
                    // Set only after every selected file uploaded with result 1; an empty
                    // selection also ends here.
                    retorno.erro = false;
                    retorno.mensagem = "Sucesso!";
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the query, the repositories, name building or re-encoding
                // and reports them in the same format as the per-file catch.
                plog.GravarLog(enuTipoLog.Erro, $"{this.ToString()}.ProcessarEnviarFTPS", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                var strMessage = ex.Message == null ? "" : ex.Message.ToString();
                var strInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var strStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retorno.erro = true;
                retorno.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", strMessage, strInnerException, strStackTrace);
            }
            return retorno;
        }
        #endregion
    }
}
