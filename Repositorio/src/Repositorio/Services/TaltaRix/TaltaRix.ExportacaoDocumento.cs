/*
 * Builds the export output for one scheduled document-export record, with one method per generator
 * type, and reports every outcome through retGerarArquivo entries instead of throwing. Schedule
 * parameters are resolved through atribuiValor into name/value pairs that travel with each result.
 * GerarArquivoFuncao writes those resolved values back to the stored parameters and saves them
 * before it calls a database routine that returns one row per file. GerarArquivoLatromi rebuilds
 * the configured URL, adds the resolved parameters, and either keeps only the link or downloads
 * the file. Each method logs its exception through plog.GravarLog and turns it into erro = true
 * with a message.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;


using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Util;
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.DAL.Contexto;
using System.Collections.Generic;
using System.Web;
using Repositorio.Entidades;
using Repositorio.Services.Maintenance;

namespace Repositorio.Services.TaltaRix
{
    public partial class TaltaRix
    {
        #region Gerar Arquivos

        #region Gerar Arquivo por tipo de Gerador
        /// <summary>
        /// Has no generation path: the throw is caught at once, so every call logs the abort and
        /// returns an entry with erro = true and the exception details in mensagem.
        /// </summary>
        private retGerarArquivo GerarArquivoCaquedi(Transacao pTransacao, LogIncluir plog, fnc_exportacaodocumento_retornar_horarioexecucao pRegistro)
        {
            retGerarArquivo gerarArquivo = new retGerarArquivo();
            try
            {
                throw new Exception("Processo Abortado! Tipo de Exportação não homologado.");
            }
            catch (Exception ex)
            {
                plog.GravarLog(Enums.enuTipoLog.Error, ToString() + ".GerarArquivoCaquedi", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                string erro = ex.Message == null ? "" : ex.Message.ToString();
                string erroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string erroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                gerarArquivo.erro = true;
                // The message joins Message, InnerException and StackTrace, with each part
                // replaced by an empty string when it is null.
                gerarArquivo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", erro, erroInterno, erroStackTrace);
            }
            return gerarArquivo;
        }
        /// <summary>
        /// Returns a list because the database routine can produce several files per schedule.
        /// Error paths add a single entry; a routine with no rows still yields one blank entry.
        /// </summary>
        private List<retGerarArquivo> GerarArquivoFuncao(Transacao pTransacao, LogIncluir plog, fnc_exportacaodocumento_retornar_horarioexecucao pRegistro)
        {
            retGerarArquivo gerarArquivo = new retGerarArquivo();
            List<retGerarArquivo> lstResult = new List<retGerarArquivo>();
            try
            {
                // The name and extension are split from the treated name, e.g. "rel.csv" gives
                // nomearquivo "rel" and extensao "csv"; with no extension, extensao is an empty
                // string.
                string nomearquivo = trataNomeArquivo(pRegistro, pRegistro.nomearquivo, pRegistro.datahoraexecucao);
                gerarArquivo.nomearquivo = Path.GetFileNameWithoutExtension(nomearquivo);
                gerarArquivo.extensao = Path.GetExtension(nomearquivo).Replace(".", string.Empty);


                // Stops before any parameter is read or saved, returning a one-entry list that
                // carries the error.
                if (string.IsNullOrEmpty(gerarArquivo.nomearquivo))
                {
                    gerarArquivo.erro = true;
                    gerarArquivo.mensagem = "Processo Abortado! Não foi possível definir o nome do arquivo.";
                    lstResult.Add(gerarArquivo);
                    return lstResult;
                }

                List<exportacaodocumento_horario_parametro> lstExportacaoDocumentoHorarioParametro = null;

                using (exportacaodocumento_horario_parametroRepositorio objExportacaoDocumentoHorarioParametroRepositorio = new exportacaodocumento_horario_parametroRepositorio(pTransacao.getContext()))
                {
                    lstExportacaoDocumentoHorarioParametro = objExportacaoDocumentoHorarioParametroRepositorio.Get(x => x.idexportacaodocumentohorario == pRegistro.idexportacaodocumentohorario).ToList();
                }

                // lstParametros stays null when the schedule has no parameters, which is why the
                // write-back loop below falls back to an empty list.
                gerarArquivo.lstParametros = null;
                foreach (exportacaodocumento_horario_parametro exportacaodocumento_horario_parametro in lstExportacaoDocumentoHorarioParametro)
                {
                    if (gerarArquivo.lstParametros == null)
                    {
                        gerarArquivo.lstParametros = new List<exportacaodocumento_destino_horario_status_parametro>();
                    }

                    var exportacaodocumento_destino_horario_status_parametro = new exportacaodocumento_destino_horario_status_parametro();

                    // grupo, empresa, filial and unidade are read with .Value, so a null in any of
                    // them throws here and ends in the catch; null sequences are passed as 0. The
                    // caller type ExportacaoFuncao tells atribuiValor which process is resolving
                    // the value.
                    exportacaoarquivo_parametro parametro = atribuiValor(
                                                                            pRegistro.grupo.Value,
                                                                            pRegistro.empresa.Value,
                                                                            pRegistro.filial.Value,
                                                                            pRegistro.unidade.Value,
                                                                            pRegistro.sequenciacliente == null ? 0 : pRegistro.sequenciacliente.Value,
                                                                            pRegistro.sequenciaarquivo == null ? 0 : (int)pRegistro.sequenciaarquivo.Value,
                                                                            pRegistro.sequenciainicialcliente,
                                                                            pRegistro.cnpjcpfcodigo,
                                                                            exportacaodocumento_horario_parametro.nomeparametro,
                                                                            exportacaodocumento_horario_parametro.valorparametro,
                                                                            e: nomearquivo,
                                                                            tipoparametro: exportacaodocumento_horario_parametro.tipoparametro,
                                                                            tipodata: exportacaodocumento_horario_parametro.tipodata,
                                                                            quantidadedias: exportacaodocumento_horario_parametro.quantidadedias,
                                                                            mascaradata: exportacaodocumento_horario_parametro.mascaradata,
                                                                            pData: pRegistro.datahoraexecucao,
                                                                            pTipoProcessoChamador: Enums.TipoProcessoChamador.ExportacaoFuncao);

                    exportacaodocumento_destino_horario_status_parametro.nome = parametro.nome;
                    exportacaodocumento_destino_horario_status_parametro.valor = parametro.valor;
                    gerarArquivo.lstParametros.Add(exportacaodocumento_destino_horario_status_parametro);
                }

                // Each resolved value is stored in valortestefuncao on the first saved parameter
                // matching the schedule id and name. A single SaveAll after the loop commits them
                // together, before the routine below runs on the same transaction context.
                using (exportacaodocumento_horario_parametroRepositorio objExportacaoDocumentoHorarioParametroRepositorio = new exportacaodocumento_horario_parametroRepositorio(pTransacao.getContext()))
                {
                    foreach (var parametro in gerarArquivo.lstParametros ?? new List<exportacaodocumento_destino_horario_status_parametro>())
                    {
                        var exportacaodocumento_horario_parametro = objExportacaoDocumentoHorarioParametroRepositorio.Get(x => x.idexportacaodocumentohorario == pRegistro.idexportacaodocumentohorario && x.nomeparametro == parametro.nome).FirstOrDefault();
                        exportacaodocumento_horario_parametro.valortestefuncao = parametro.valor;
                        objExportacaoDocumentoHorarioParametroRepositorio.Atualizar(exportacaodocumento_horario_parametro);
                    }

                    objExportacaoDocumentoHorarioParametroRepositorio.SaveAll();
                }

                using (fnc_processa_teste_funcao fncProcessaTesteFuncaoRepositorio = new fnc_processa_teste_funcao(pTransacao.getContext()))
                {
                    // The routine receives only the export and schedule ids, cast to int, and each
                    // returned row describes one file.
                    List<fnc_processar_funcao> l = fncProcessaTesteFuncaoRepositorio.ExecutarList((int)pRegistro.idexportacaodocumento, (int)pRegistro.idexportacaodocumentohorario).ToList();
                    if (l.Count > 0)
                    {
                        foreach (fnc_processar_funcao r in l)
                        {
                            retGerarArquivo gerarArquivoNovo = new retGerarArquivo();
                            gerarArquivoNovo.nomearquivo = gerarArquivo.nomearquivo;
                            gerarArquivoNovo.extensao = gerarArquivo.extensao;
                            // All entries share the same parameter list instance, so a change to
                            // one entry's list shows in all of them.
                            gerarArquivoNovo.lstParametros = gerarArquivo.lstParametros;
                            // A null or empty ConteudoArquivo marks the file as empty and leaves
                            // conteudoarquivo and tamanho unset; otherwise the text is encoded as
                            // UTF-8 and its byte count is stored in tamanho.
                            if (string.IsNullOrEmpty(r.ConteudoArquivo))
                            {
                                gerarArquivoNovo.arquivovazio = true;
                            }
                            else
                            {
                                gerarArquivoNovo.arquivovazio = false;
                                gerarArquivoNovo.conteudoarquivo = Encoding.UTF8.GetBytes(r.ConteudoArquivo);
                                gerarArquivoNovo.tamanho = gerarArquivoNovo.conteudoarquivo.Length;
                            }
                            // The row's Sequencia is appended to the base name with no separator,
                            // e.g. "rel" and 2 give "rel2". This happens for empty files too.
                            gerarArquivoNovo.nomearquivo += r.Sequencia.ToString();
                            gerarArquivoNovo.extensao = Path.GetExtension(nomearquivo).Replace(".", string.Empty);

                            // Error state comes from each row, so one failed file does not stop
                            // the other rows from being returned.
                            gerarArquivoNovo.erro = r.Erro;
                            gerarArquivoNovo.mensagem = r.Mensagem;
                            lstResult.Add(gerarArquivoNovo);
                        }
                    }
                    else
                    {
                        // When the routine returns no rows, one blank entry without a sequence
                        // suffix is returned, and it is not marked as an error.
                        retGerarArquivo gerarArquivoNovo = new retGerarArquivo();
                        gerarArquivoNovo.nomearquivo = gerarArquivo.nomearquivo;
                        gerarArquivoNovo.extensao = gerarArquivo.extensao;
                        gerarArquivoNovo.lstParametros = gerarArquivo.lstParametros;
                        gerarArquivoNovo.arquivovazio = true;
                        gerarArquivoNovo.extensao = Path.GetExtension(nomearquivo).Replace(".", string.Empty);

                        gerarArquivoNovo.erro = false;
                        gerarArquivoNovo.mensagem = "Gerado em branco";
                        lstResult.Add(gerarArquivoNovo);
                    }
                }
                return lstResult;
            }
            catch (Exception ex)
            {
                // Entries added before the failure stay in the list, and the error entry is
                // appended after them.
                plog.GravarLog(Enums.enuTipoLog.Error, ToString() + ".GerarArquivoFuncao", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                string erro = ex.Message == null ? "" : ex.Message.ToString();
                string erroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string erroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                gerarArquivo.erro = true;
                gerarArquivo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", erro, erroInterno, erroStackTrace);
                lstResult.Add(gerarArquivo);
            }
            return lstResult;
        }
        /// <summary>
        /// Produces a single entry from a report URL. The result either holds only the link or
        /// holds the downloaded bytes, depending on the record's send mode and export type.
        /// </summary>
        private retGerarArquivo GerarArquivoLatromi(Transacao pTransacao, LogIncluir plog, fnc_exportacaodocumento_retornar_horarioexecucao pRegistro)
        {

            retGerarArquivo gerarArquivo = new retGerarArquivo();
            // Declared outside the try so the WebException handler can include the URL built up to
            // the point of failure.
            StringBuilder urlRetorno = new StringBuilder();

            string nomearquivo;
            int quantidadeChaves;

            try
            {

                // Only the base name is kept here, because the extension is taken later from the
                // downloaded file's name.
                nomearquivo = trataNomeArquivo(pRegistro, pRegistro.nomearquivo, pRegistro.datahoraexecucao);
                gerarArquivo.nomearquivo = System.IO.Path.GetFileNameWithoutExtension(nomearquivo);

                List<exportacaodocumento_horario_parametro> lstExportacaoDocumentoHorarioParametro = null;

                using (exportacaodocumento_horario_parametroRepositorio objExportacaoDocumentoHorarioParametroRepositorio = new exportacaodocumento_horario_parametroRepositorio(pTransacao.getContext()))
                {
                    lstExportacaoDocumentoHorarioParametro = objExportacaoDocumentoHorarioParametroRepositorio.Get(x => x.idexportacaodocumentohorario == pRegistro.idexportacaodocumentohorario).ToList();
                }

                gerarArquivo.lstParametros = null;
                foreach (var exportacaodocumento_horario_parametro in lstExportacaoDocumentoHorarioParametro)
                {
                    if (gerarArquivo.lstParametros == null)
                    {
                        gerarArquivo.lstParametros = new List<exportacaodocumento_destino_horario_status_parametro>();
                    }

                    var exportacaodocumento_destino_horario_status_parametro = new exportacaodocumento_destino_horario_status_parametro();

                    // Same resolution as in GerarArquivoFuncao, but tagged with the Exportacao
                    // caller type.
                    exportacaoarquivo_parametro parametro = atribuiValor(
                                                                            pRegistro.grupo.Value,
                                                                            pRegistro.empresa.Value,
                                                                            pRegistro.filial.Value,
                                                                            pRegistro.unidade.Value,
                                                                            pRegistro.sequenciacliente == null ? 0 : pRegistro.sequenciacliente.Value,
                                                                            pRegistro.sequenciaarquivo == null ? 0 : (int)pRegistro.sequenciaarquivo.Value,
                                                                            pRegistro.sequenciainicialcliente,
                                                                            pRegistro.cnpjcpfcodigo,
                                                                            exportacaodocumento_horario_parametro.nomeparametro,
                                                                            exportacaodocumento_horario_parametro.valorparametro,
                                                                            e: nomearquivo,
                                                                            tipoparametro: exportacaodocumento_horario_parametro.tipoparametro,
                                                                            tipodata: exportacaodocumento_horario_parametro.tipodata,
                                                                            quantidadedias: exportacaodocumento_horario_parametro.quantidadedias,
                                                                            mascaradata: exportacaodocumento_horario_parametro.mascaradata,
                                                                            pData: pRegistro.datahoraexecucao,
                                                                            pTipoProcessoChamador: Enums.TipoProcessoChamador.Exportacao);

                    exportacaodocumento_destino_horario_status_parametro.nome = parametro.nome;
                    exportacaodocumento_destino_horario_status_parametro.valor = parametro.valor;
                    gerarArquivo.lstParametros.Add(exportacaodocumento_destino_horario_status_parametro);

                }

                // The configured URL is split into its query string and a query-less base of
                // scheme, host, port and path, so that the query can be rebuilt key by key.
                UriBuilder uricompleta = new UriBuilder(pRegistro.url);
                var query = HttpUtility.ParseQueryString(uricompleta.Query);
                UriBuilder uriSimples = new UriBuilder(uricompleta.Scheme, uricompleta.Host, uricompleta.Port, uricompleta.Path);

                urlRetorno.Append(uriSimples);
                urlRetorno.Append("?");

                quantidadeChaves = query.AllKeys.Where(x => x != null).Where(x => x.StartsWith("_") == false).Count();
                foreach (string i in query.AllKeys.Where(x => x != null).Where(x => x.StartsWith("_") == false).ToList())
                {
                    urlRetorno.Append(i);
                    urlRetorno.Append("=");
                    urlRetorno.Append(query[i]);
                    // The counter adds "&" only while more kept keys remain, so no trailing
                    // separator is written after the last key.
                    if (quantidadeChaves > 1)
                    {
                        urlRetorno.Append("&");
                        quantidadeChaves--;
                    }
                }

                // Each resolved parameter is added with its own leading "&"; if no query keys were
                // kept, the URL reads "?&name=value".
                urlRetorno.Append(LatromiValoresParametros(gerarArquivo.lstParametros));

                urlRetorno.Append("&");
                urlRetorno.Append("exportNow=");
                // The configured output type is upper-cased, e.g. "pdf" becomes exportNow=PDF, and
                // Logout=true always closes the URL.
                urlRetorno.Append(pRegistro.urltipoarquivogerado.ToUpper());
                urlRetorno.Append("&Logout=true");

                // The link is stored in both branches below, so it is present even when nothing is
                // downloaded.
                gerarArquivo.linkarquivo = urlRetorno.ToString();

                // Only when send mode and export type are both 2 is the download skipped, leaving
                // just the link; null values count as 0 and therefore take the download branch.
                if ((pRegistro.emailmodoenvioanexo ?? 0) == 2 && (pRegistro.tipoexportacao ?? 0) == 2)
                {
                    gerarArquivo.extensao = null;
                    gerarArquivo.conteudoarquivo = null;
                    gerarArquivo.tamanho = 0;
                }
                else
                {
                    // The configured timeout is multiplied by 1000 before being passed to
                    // WebPage.get.
                    var webPage = WebPage.get(urlRetorno.ToString(), ParametroSistema.TimeOutPelvivioWebRPTConsultaLatromi * 1000);
                    // The extension comes from the name of the file the server returned, not from
                    // the configured file name.
                    gerarArquivo.extensao = Path.GetExtension(webPage.nomeArquivo).Replace(".", string.Empty);
                    gerarArquivo.conteudoarquivo = webPage.conteudoArquivo.ToArray();
                    gerarArquivo.tamanho = gerarArquivo.conteudoarquivo.Length;
                }

                // Success is set only after the URL and, where needed, the download have completed
                // without an exception.
                gerarArquivo.erro = false;
                gerarArquivo.mensagem = "Sucesso!";

            }
            catch (WebException wex)
            {
                plog.GravarLog(Enums.enuTipoLog.Error, ToString() + ".GerarArquivoLatromi", null, null, null, null, null, null, null, null, null, null, null, null, null, null, wex, EventoWindowsLog, EventoWindowsFonte);

                // Connection and trust failures each get their own message, and any other
                // WebException status gets a generic one; all of them include the URL but no stack
                // trace.
                if (wex.Status == WebExceptionStatus.ConnectFailure)
                {
                    gerarArquivo.erro = true;
                    gerarArquivo.mensagem = "Não foi possivel se conectar no Web Service " + (urlRetorno == null ? null : urlRetorno.ToString());
                }
                else if (wex.Status == WebExceptionStatus.TrustFailure)
                {
                    gerarArquivo.erro = true;
                    gerarArquivo.mensagem = "URL configurada está incorreta ou não foi habilitado o envio via usuário anônimo para a consulta " + (urlRetorno == null ? null : urlRetorno.ToString());
                }
                else
                {
                    gerarArquivo.erro = true;
                    gerarArquivo.mensagem = "Erro ao acessar a URL " + (urlRetorno == null ? null : urlRetorno.ToString());
                }
            }
            catch (Exception ex)
            {
                plog.GravarLog(Enums.enuTipoLog.Error, ToString() + ".GerarArquivoLatromi", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                string erro = ex.Message == null ? "" : ex.Message.ToString();
                string erroInterno = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string erroStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                gerarArquivo.erro = true;
                gerarArquivo.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}", erro, erroInterno, erroStackTrace);
            }
            return gerarArquivo;
        }

        /// <summary>
        /// Turns the resolved parameters into query text with each pair prefixed by "&amp;", e.g.
        /// [{a,1},{b,2}] gives "&amp;a=1&amp;b=2". A null list returns an empty string, and names
        /// and values are appended as they are.
        /// </summary>
        public string LatromiValoresParametros(List<exportacaodocumento_destino_horario_status_parametro> pLstParametros)
        {
            var result = new StringBuilder();
            if (pLstParametros != null)
            {
                foreach (var parametro in pLstParametros)
                {
                    result.Append("&");
                    result.Append(parametro.nome);
                    result.Append("=");
                    result.Append(parametro.valor);
                }
            }
            return result.ToString();
        }

        #endregion

        #endregion

    }
}
