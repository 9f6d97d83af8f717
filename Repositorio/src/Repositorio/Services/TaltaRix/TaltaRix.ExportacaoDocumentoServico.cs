/*
 * Runs the export-document loop. Each pass opens a transaction, reads the due schedule entries
 * from fnc_exportacaodocumento_retornar_horarioexecucao, and asks the generator picked by each
 * entry's tipogerador for one or more file results. Every result goes to GravarArquivoGerado. When
 * there is a destination and something to send, it creates an arquivo.exportacaoarquivo row, plus
 * a binary row when there is content. It then records a status row with the parameters that were
 * used. All steps of one pass share a single Transacao and the LogIncluir built on its context.
 * The helpers at the end replace {field} and date-mask tokens to build file names and parameter
 * values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
    /// Laço da geração de documentos de exportação: para cada horário vencido (fnc_exportacaodocumento_retornar_horarioexecucao)
    /// gera os arquivos pelo gerador do documento (TaltaRix.ExportacaoDocumento.cs) e os entrega à exportação de arquivos
    /// (arquivo.exportacaoarquivo), registrando a execução em exportacaodocumento_destino_horario_status.
    /// </summary>
    public partial class TaltaRix
    {
        #region Tipos
        /// <summary>
        /// Os nomes Enums.* de TaltaRix.ExportacaoDocumento.cs.
        /// </summary>
        public static class Enums
        {
            /// <summary>O tipo de log de Repositorio.Services.Maintenance.Enums com o nome que o arquivo usa.</summary>
            public static class enuTipoLog
            {
                /// <summary>
                /// Aliases the Maintenance log type, so code that writes Enums.enuTipoLog.Error
                /// gets the same enum value.
                /// </summary>
                public const Maintenance.Enums.enuTipoLog Error = Maintenance.Enums.enuTipoLog.Error;
            }

            /// <summary>Quem pede o valor de um parâmetro: a URL de um relatório (valor escapado) ou uma função do banco.</summary>
            public enum TipoProcessoChamador
            {
                /// <summary>
                /// Values of this caller are URL-escaped at the end of atribuiValor.
                /// </summary>
                Exportacao = 1,
                /// <summary>
                /// Values for this caller are not escaped, and their default date mask is
                /// yyyy-MM-dd instead of dd/MM/yyyy.
                /// </summary>
                ExportacaoFuncao = 2
            }
        }

        /// <summary>
        /// Gerador de exportacaodocumento.tipogerador.
        /// </summary>
        public enum enumTipoGeradorExportacaoDocumento
        {
            /// <summary>
            /// ProcessarExportacaoDocumento casts the stored tipogerador to this enum. Any other
            /// number, for example 4, falls to its default branch and is recorded as an error
            /// result.
            /// </summary>
            Funcao = 1,
            Latromi = 2,
            Caquedi = 3
        }

        /// <summary>
        /// Chamada de public.fnc_processa_teste_funcao(idexportacaodocumento, idexportacaodocumentohorario), cujas linhas são
        /// fnc_processar_funcao (a classe de 001 com este nome é outra linha de resultado).
        /// </summary>
        private sealed class fnc_processa_teste_funcao : IDisposable
        {
            /// <summary>
            /// Belongs to the caller. Dispose below leaves it open.
            /// </summary>
            private readonly ContextoDados contexto;

            public fnc_processa_teste_funcao(ContextoDados pContexto)
            {
                contexto = pContexto;
            }

            public IEnumerable<fnc_processar_funcao> ExecutarList(int pIdExportacaoDocumento, int pIdExportacaoDocumentoHorario)
            {
                // Database.SqlQuery turns {0} and {1} into query parameters, so the ids are not
                // spliced into the SQL text. The rows are read only when the result is enumerated.
                return contexto.Database.SqlQuery<fnc_processar_funcao>("SELECT * FROM public.fnc_processa_teste_funcao({0}::integer, {1}::integer)", pIdExportacaoDocumento, pIdExportacaoDocumentoHorario);
            }

            /// <summary>
            /// Holds no resources of its own, so the shared context stays usable after a using
            /// block ends.
            /// </summary>
            public void Dispose()
            {
            }
        }
        #endregion Tipos

        #region Laço
        /// <summary>
        /// Runs on its own thread until bNonStop is cleared or the ProcessarExportacaoDocumento
        /// parameter is off. An exception inside one pass is written to the Windows event log and
        /// the loop goes on with the next pass. Only an exception outside the per-pass try ends the
        /// loop.
        /// </summary>
        public void ExecutarProcedimentoProcessarExportacaoDocumento()
        {
            try
            {
                while (bNonStop)
                {
                    try
                    {
                        // A new transaction is opened and disposed on every pass, so one failed
                        // pass does not carry its context into the next.
                        using (Transacao _Transacao = new Transacao())
                        {
                            // The log writes through the same context as the work it records.
                            var _Log = new LogIncluir(enuCodigoServico.TaltaRix, EventoWindowsLog, EventoWindowsFonte, _Transacao.getContext());
                            _Transacao.SetProcedureLog(new Action<string>(_Log.GravaLog));

                            ProcessarExportacaoDocumento(_Transacao, _Log);
                        }
                    }
                    catch (Exception exLaco)
                    {
                        EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, exLaco);
                    }

                    // The flag is read after the pass, so one pass runs even when the parameter is
                    // already off.
                    if (!ParametroSistema.ProcessarExportacaoDocumento)
                    {
                        break;
                    }

                    if (bNonStop)
                    {
                        // The wait is given in minutes and turned into milliseconds. For example,
                        // 5 gives 300000 ms, while 0 or a negative value falls back to 1 minute
                        // (60000 ms). A stop request made during the sleep is seen only when the
                        // sleep ends.
                        Thread.Sleep(BuscaTempoPadrao(ParametroSistema.TempoPadraoProcessamentoExportacaoDocumento, 1));
                    }
                }
            }
            catch (Exception ex)
            {
                EventoWindows.GravarEvento(EventoWindowsLog, EventoWindowsFonte, null, EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Handles one pass. Each schedule entry is processed in its own try, so a failing entry is
        /// logged and the rest of the list still runs.
        /// </summary>
        private void ProcessarExportacaoDocumento(Transacao pTransacao, LogIncluir plog)
        {
            List<fnc_exportacaodocumento_retornar_horarioexecucao> _Horarios;
            using (var _Funcao = new fnc_exportacaodocumento_retornar_horarioexecucaoFuncao(pTransacao.getContext()))
            {
                // ToList reads all rows while the function wrapper is still alive. The loop below
                // then works on the list, not on an open query.
                _Horarios = _Funcao.ExecutarList().ToList();
            }

            foreach (fnc_exportacaodocumento_retornar_horarioexecucao _Horario in _Horarios)
            {
                try
                {
                    List<retGerarArquivo> _Arquivos;
                    switch ((enumTipoGeradorExportacaoDocumento)_Horario.tipogerador)
                    {
                        case enumTipoGeradorExportacaoDocumento.Funcao:
                            // The function generator may return several files. The Latromi and
                            // Caquedi generators return one each, which is wrapped in a list so
                            // all three share the delivery loop.
                            _Arquivos = GerarArquivoFuncao(pTransacao, plog, _Horario);
                            break;
                        case enumTipoGeradorExportacaoDocumento.Latromi:
                            _Arquivos = new List<retGerarArquivo> { GerarArquivoLatromi(pTransacao, plog, _Horario) };
                            break;
                        case enumTipoGeradorExportacaoDocumento.Caquedi:
                            _Arquivos = new List<retGerarArquivo> { GerarArquivoCaquedi(pTransacao, plog, _Horario) };
                            break;
                        default:
                            // No exception is thrown here. The entry gets an error result, so
                            // GravarArquivoGerado still writes a status row with situacaoenvio 3
                            // and logs the message.
                            _Arquivos = new List<retGerarArquivo> { new retGerarArquivo { erro = true, nomearquivo = _Horario.nomearquivo, mensagem = string.Format("Processo Abortado! Tipo de gerador {0} não suportado.", _Horario.tipogerador) } };
                            break;
                    }

                    foreach (retGerarArquivo _Arquivo in _Arquivos)
                    {
                        // Each file gets its own status row, and an exportacaoarquivo row too when
                        // it has something to send.
                        GravarArquivoGerado(pTransacao, plog, _Horario, _Arquivo);
                    }
                }
                catch (Exception ex)
                {
                    // Reached when a generator or the delivery step throws. The files of this
                    // entry that were not yet handled get no status row.
                    plog.GravarLog(enuTipoLog.Erro, ToString() + ".ProcessarExportacaoDocumento", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
                }
            }
        }

        /// <summary>
        /// Entrega o arquivo gerado à exportação do destino (um registro de arquivo.exportacaoarquivo com o conteúdo, ou só com o
        /// link no corpo do e-mail) e registra a execução do horário com os parâmetros usados.
        /// </summary>
        private void GravarArquivoGerado(Transacao pTransacao, LogIncluir plog, fnc_exportacaodocumento_retornar_horarioexecucao pHorario, retGerarArquivo pArquivo)
        {
            var _Contexto = pTransacao.getContext();
            // Link-only delivery: no error, no binary content, and a non-empty link. The e-mail
            // then carries the link instead of an attachment.
            bool _Link = !pArquivo.erro && pArquivo.conteudoarquivo == null && !string.IsNullOrEmpty(pArquivo.linkarquivo);
            // For example, nomearquivo "rel" with extensao "pdf" gives "rel.pdf". An empty
            // extension leaves "rel" with no trailing dot.
            string _NomeArquivo = pArquivo.nomearquivo + (string.IsNullOrEmpty(pArquivo.extensao) ? "" : "." + pArquivo.extensao);
            long? _IdExportacaoArquivo = null;

            exportacaodocumento_destino _Destino;
            using (var _Repositorio = new exportacaodocumento_destinoRepositorio(_Contexto))
            {
                _Destino = _Repositorio.Find(pHorario.idexportacaodocumentodestino);
            }

            // When the destination is not found, or the file is marked empty with no link, nothing
            // is queued. The status row then gets situacaoenvio 2 (when there is no error), the
            // same code used for a blank file.
            if (_Destino != null && !pArquivo.erro && (_Link || (!pArquivo.arquivovazio && pArquivo.conteudoarquivo != null)))
            {
                using (var _Repositorio = new exportacaoarquivoRepositorio(_Contexto))
                {
                    // The id comes from the sequence before insertion, so it is known without a
                    // round trip. In link mode the link is appended to the e-mail text on a new
                    // line, and the two attachment flags swap between 1 and 2.
                    var _Exportacao = new exportacaoarquivo
                    {
                        id = _Repositorio.Sequence("exportacaoarquivo", "arquivo"),
                        dtinc = DateTime.Now,
                        tipoenvio = _Destino.tipo,
                        grupo = pHorario.grupo,
                        empresa = pHorario.empresa,
                        filial = pHorario.filial,
                        unidade = pHorario.unidade,
                        cnpjcpfcodigo = pHorario.cnpjcpfcodigo,
                        descricao = _Destino.descricao,
                        emaildestinatario = _Destino.emaildestinatario,
                        emailassunto = _Destino.emailassunto,
                        emailconteudo = _Link ? _Destino.emailtexto + Environment.NewLine + pArquivo.linkarquivo : _Destino.emailtexto,
                        emailretorno = _Destino.emailretorno,
                        emailtipo = 1,
                        emailenviaurlanexo = _Link ? 1 : 2,
                        obrigatorioanexoemail = _Link ? 2 : 1,
                        diretorioexportacao = _Destino.diretoriodestino,
                        ftpservidor = _Destino.ftpservidor,
                        ftpcaminhopasta = _Destino.ftpcaminhopasta,
                        ftpporta = _Destino.ftpporta,
                        ftptipoconexao = _Destino.ftptipoconexao,
                        ftpusuario = _Destino.ftpusuario,
                        ftpsenha = _Destino.ftpsenha,
                        ftphabilitarssl = _Destino.ftphabilitarssl,
                        ftpmodocriptografia = _Destino.ftpmodocriptografia,
                        bloqueado = 2,
                        emailfinalidadeenvio = 1
                    };
                    _Repositorio.Adicionar(_Exportacao);
                    _Repositorio.SaveAll();
                    // A value here is what makes the status below report the file as delivered
                    // (situacaoenvio 1).
                    _IdExportacaoArquivo = _Exportacao.id;
                }
                // Skipped in link mode, where the export row stands alone with the URL in its
                // e-mail body.
                if (pArquivo.conteudoarquivo != null)
                {
                    using (var _Repositorio = new exportacaoarquivo_arquivobinarioRepositorio(_Contexto))
                    {
                        _Repositorio.Adicionar(new exportacaoarquivo_arquivobinario
                        {
                            situacao = 1,
                            idexportacaoarquivo = _IdExportacaoArquivo.Value,
                            tipoarmazenamento = 2,
                            tipoarquivo = 1,
                            nomearquivo = _NomeArquivo,
                            extensao = pArquivo.extensao,
                            conteudoarquivo = pArquivo.conteudoarquivo,
                            tamanho = pArquivo.conteudoarquivo.Length,
                            dtinc = DateTime.Now
                        });
                        _Repositorio.SaveAll();
                    }
                }
            }

            // Runs for every result (delivered, nothing to send, or error), so each generated file
            // leaves one status row.
            using (var _Repositorio = new exportacaodocumento_destino_horario_statusRepositorio(_Contexto))
            using (var _RepositorioParametro = new exportacaodocumento_destino_horario_status_parametroRepositorio(_Contexto))
            {
                var _Status = new exportacaodocumento_destino_horario_status
                {
                    id = _Repositorio.Sequence("exportacaodocumento_destino_horario_status", "public"),
                    idexportacaodocumentodestino = pHorario.idexportacaodocumentodestino,
                    idexportacaodocumentohorario = pHorario.idexportacaodocumentohorario,
                    dtinc = DateTime.Now,
                    nomearquivo = _NomeArquivo,
                    // 1 entregue à exportação, 2 nada a enviar (gerado em branco), 3 erro
                    situacaoenvio = pArquivo.erro ? 3 : (_IdExportacaoArquivo.HasValue ? 1 : 2),
                    idexportacaoarquivo = _IdExportacaoArquivo,
                    mensagemerro = pArquivo.erro ? pArquivo.mensagem : null,
                    dthoraexecucao = pHorario.datahoraexecucao,
                    urllatromi = pArquivo.linkarquivo,
                    regerar = 2,
                    situacaoarquivo = pArquivo.arquivovazio ? 2 : 1
                };
                _Repositorio.Adicionar(_Status);
                // The parameter rows point to _Status.id, so the status row is saved before them.
                _Repositorio.SaveAll();
                // A null parameter list adds no rows. A null parameter value is stored as an empty
                // string.
                foreach (var _Parametro in pArquivo.lstParametros ?? new List<exportacaodocumento_destino_horario_status_parametro>())
                {
                    _RepositorioParametro.Adicionar(new exportacaodocumento_destino_horario_status_parametro { nome = _Parametro.nome, valor = _Parametro.valor ?? string.Empty, idexportdocdesthorstat = _Status.id });
                }
                _RepositorioParametro.SaveAll();
            }

            // The error goes to the log only after its status row has been saved.
            if (pArquivo.erro)
            {
                plog.GravarLog(enuTipoLog.Erro, ToString() + ".ProcessarExportacaoDocumento.Horario", string.Format("Horário {0}, destino {1}: {2}", pHorario.idexportacaodocumentohorario, pHorario.idexportacaodocumentodestino, pArquivo.mensagem));
            }
        }
        #endregion Laço

        #region Nome do arquivo e parâmetros
        /// <summary>
        /// Nome do arquivo com as marcas {campo} trocadas pelos dados do registro (grupo, empresa, filial, unidade,
        /// cnpjcpfcodigo, sequenciaarquivo) e as demais {máscara} pela data da execução (ex.: {yyyyMMdd}); sem os caracteres
        /// que um nome de arquivo não aceita. Vazio quando não há nome.
        /// </summary>
        private string trataNomeArquivo(fnc_exportacaodocumento_retornar_horarioexecucao pRegistro, string pNomeArquivo, DateTime pData)
        {
            // Blank or whitespace-only names give an empty string, not null.
            if (string.IsNullOrWhiteSpace(pNomeArquivo))
            {
                return string.Empty;
            }
            // Each {token} with at least one character inside is replaced; "{}" is left as it is.
            // A token that ValorCampo knows becomes the field value, for example "Rel_{empresa}"
            // with empresa 12 gives "Rel_12". Any other token is used as a DateTime format for
            // pData, so "{yyyyMMdd}" gives the execution date in that form.
            string _Nome = Regex.Replace(pNomeArquivo.Trim(), @"\{([^}]+)\}", m =>
            {
                string _Campo = m.Groups[1].Value;
                string _Valor = ValorCampo(pRegistro.grupo, pRegistro.empresa, pRegistro.filial, pRegistro.unidade, pRegistro.sequenciacliente ?? 0,
                    (int)(pRegistro.sequenciaarquivo ?? 0), pRegistro.sequenciainicialcliente, pRegistro.cnpjcpfcodigo, null, _Campo);
                // A null field value (for example grupo) makes ValorCampo return an empty string,
                // not null. The token then becomes empty instead of being treated as a date mask.
                return _Valor ?? pData.ToString(_Campo, CultureInfo.InvariantCulture);
            });
            // The invalid-name filter runs after replacement, so characters such as '/' that come
            // from field values or date masks are dropped too.
            return new string(_Nome.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
        }

        /// <summary>
        /// Valor de um parâmetro: tipoparametro 1 (ou vazio) o valor informado; 2 uma data (tipodata 1 a da execução, 2 a
        /// execução menos quantidadedias, 3 mais) na mascaradata (padrão yyyy-MM-dd para funções, dd/MM/yyyy para URLs);
        /// 3 o campo do registro nomeado no valor. Para a URL de um relatório o valor vai escapado.
        /// </summary>
        private exportacaoarquivo_parametro atribuiValor(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequenciaCliente, int pSequenciaArquivo,
            int? pSequenciaInicialCliente, string pCnpjCpfCodigo, string pNomeParametro, string pValorParametro, string e,
            int? tipoparametro, int? tipodata, int? quantidadedias, string mascaradata, DateTime pData, Enums.TipoProcessoChamador pTipoProcessoChamador)
        {
            string _Valor;
            // A null tipoparametro counts as 1. Any value other than 2 or 3 returns the given
            // value unchanged.
            switch (tipoparametro ?? 1)
            {
                case 2:
                    // A null tipodata counts as 1 (the execution date) and a null quantidadedias
                    // as 0. For example, tipodata 2 with quantidadedias 3 gives three days before
                    // pData, and tipodata 3 gives three days after it.
                    DateTime _Data = (tipodata ?? 1) == 2 ? pData.AddDays(-(quantidadedias ?? 0)) : (tipodata ?? 1) == 3 ? pData.AddDays(quantidadedias ?? 0) : pData;
                    string _Mascara = !string.IsNullOrEmpty(mascaradata) ? mascaradata : (pTipoProcessoChamador == Enums.TipoProcessoChamador.ExportacaoFuncao ? "yyyy-MM-dd" : "dd/MM/yyyy");
                    _Valor = _Data.ToString(_Mascara, CultureInfo.InvariantCulture);
                    break;
                case 3:
                    // Here pValorParametro is the field name, not the value, and e fills the
                    // nomearquivo field. An unknown name leaves _Valor null.
                    _Valor = ValorCampo(pGrupo, pEmpresa, pFilial, pUnidade, pSequenciaCliente, pSequenciaArquivo, pSequenciaInicialCliente, pCnpjCpfCodigo, e, pValorParametro);
                    break;
                default:
                    _Valor = pValorParametro;
                    break;
            }
            if (_Valor != null && pTipoProcessoChamador == Enums.TipoProcessoChamador.Exportacao)
            {
                // For example, "a b/c" becomes "a%20b%2Fc". A null value is not escaped and is
                // returned as null.
                _Valor = Uri.EscapeDataString(_Valor);
            }
            return new exportacaoarquivo_parametro { nome = pNomeParametro, valor = _Valor, dtinc = DateTime.Now };
        }

        /// <summary>Valor de um campo do registro pelo nome; null quando o nome não é de um campo.</summary>
        private static string ValorCampo(int? pGrupo, int? pEmpresa, int? pFilial, int? pUnidade, int pSequenciaCliente, int pSequenciaArquivo,
            int? pSequenciaInicialCliente, string pCnpjCpfCodigo, string pNomeArquivo, string pCampo)
        {
            // Matching ignores surrounding spaces and letter case, so " Empresa " finds empresa.
            // Unknown names return null, which callers read as "not a field".
            switch ((pCampo ?? string.Empty).Trim().ToLower())
            {
                case "grupo": return Convert.ToString(pGrupo);
                case "empresa": return Convert.ToString(pEmpresa);
                case "filial": return Convert.ToString(pFilial);
                case "unidade": return Convert.ToString(pUnidade);
                // Adds the client's starting offset. For example, sequencia 5 with initial 100
                // gives "105", and a null initial adds 0.
                case "sequenciacliente": return (pSequenciaCliente + (pSequenciaInicialCliente ?? 0)).ToString();
                case "sequenciaarquivo": return pSequenciaArquivo.ToString();
                case "cnpjcpfcodigo": return pCnpjCpfCodigo;
                case "nomearquivo": return pNomeArquivo;
                default: return null;
            }
        }
        #endregion Nome do arquivo e parâmetros
    }
}
