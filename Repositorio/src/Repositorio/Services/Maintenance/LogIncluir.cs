using System;
using System.Diagnostics;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;

namespace Repositorio.Services.Maintenance
{
    /// <summary>
    /// Log dos serviços: cada chamada de GravarLog / GravarLogDocumentoAutomatico / GravaLog grava uma linha de
    /// manutencao.logservico pelo contexto recebido, desde que a chave do tipo de log esteja ligada:
    /// <list type="bullet">
    /// <item>logError: Error, Erro, ERRO, Excecao, Critico, e GERAL quando traz exceção;</item>
    /// <item>logWarning: Warning, Alerta;</item>
    /// <item>logDebug: Debug, Info, Evento, e GERAL sem exceção;</item>
    /// <item>logSQL: os comandos SQL recebidos por GravaLog (tipo SQL);</item>
    /// <item>um tipolog inteiro fora de enuTipoLog conta como Warning (como erro se trouxer exceção).</item>
    /// </list>
    /// Com a chave desligada nada é gravado (nem no banco, nem no log de eventos).
    /// Um registro gravado também vai para EventoWindows.GravarEvento quando é de erro ou traz exceção,
    /// ou sempre, se o log foi criado com pGravarEventoWindows ligado. Sem contexto (null), ou se a linha
    /// não puder ser gravada, o registro vai para o log de eventos. Nenhum método lança exceção.
    /// Os nomes dos parâmetros de GravarLog e GravarLogDocumentoAutomatico são os que os chamadores usam
    /// em argumentos nomeados (por isso sem o prefixo p).
    /// </summary>
    public class LogIncluir
    {
        #region Constantes
        /// <summary>
        /// This sequence supplies logservico.sequencia for every inserted row.
        /// </summary>
        private const string SequenciaLogServico = "manutencao.logservico_sequencia_seq";
        /// <summary>
        /// One fixed name is enough because _GravandoRegistro stops a second insert on the same
        /// thread while one is open.
        /// </summary>
        private const string PontoSalvamento = "sp_logincluir_logservico";
        /// <summary>
        /// This is the rotina value for the SQL rows written by GravaLog.
        /// </summary>
        private const string RotinaSQL = "SQL";
        #endregion Constantes

        #region Propriedades
        public enuCodigoServico CodigoServico { get; private set; }
        public string EventoWindowsLog { get; private set; }
        public string EventoWindowsFonte { get; private set; }
        /// <summary>Contexto pelo qual as linhas de logservico são gravadas; null: só o log de eventos.</summary>
        public ContextoDados Contexto { get; private set; }
        /// <summary>Todo registro gravado também vai para o log de eventos (não só os de erro).</summary>
        public bool GravarEventoWindows { get; private set; }
        public bool logDebug { get; private set; }
        public bool logError { get; private set; }
        public bool logWarning { get; private set; }
        public bool logSQL { get; private set; }

        /// <summary>
        /// Ligado enquanto esta thread grava um registro: os comandos da própria gravação chegam a GravaLog
        /// (procedure log da transação) e não podem gerar outro registro.
        /// </summary>
        [ThreadStatic]
        private static bool _GravandoRegistro;

        /// <summary>
        /// Each category maps to exactly one switch key in ChaveLigada.
        /// </summary>
        private enum enuCategoriaLog
        {
            Depuracao,
            Aviso,
            Erro,
            SQL
        }
        #endregion Propriedades

        #region Construtores
        /// <summary>Sem contexto: os registros vão para o log de eventos. Chaves do appSettings.</summary>
        public LogIncluir(enuCodigoServico pCodigoServico, string pEventoWindowsLog, string pEventoWindowsFonte)
            : this(pCodigoServico, pEventoWindowsLog, pEventoWindowsFonte, null)
        {
        }

        /// <summary>
        /// Grava pelo contexto dado; chaves logDebug, logError, logWarning e logSQL do appSettings do programa
        /// (chave ausente: só logError ligado).
        /// </summary>
        public LogIncluir(enuCodigoServico pCodigoServico, string pEventoWindowsLog, string pEventoWindowsFonte, ContextoDados pContexto)
            : this(pCodigoServico, pEventoWindowsLog, pEventoWindowsFonte, pContexto, false,
                   ParametroSistemaBase.Ler("logDebug", false), ParametroSistemaBase.Ler("logError", true),
                   ParametroSistemaBase.Ler("logWarning", false), ParametroSistemaBase.Ler("logSQL", false))
        {
        }

        /// <summary>
        /// Chaves explícitas. pGravarEventoWindows: todo registro gravado também vai para o log de eventos
        /// (os de erro e os com exceção vão de qualquer forma; sem contexto, todos vão).
        /// </summary>
        public LogIncluir(enuCodigoServico pCodigoServico, string pEventoWindowsLog, string pEventoWindowsFonte, ContextoDados pContexto,
                          bool pGravarEventoWindows, bool pLogDebug, bool pLogError, bool pLogWarning, bool pLogSQL)
        {
            CodigoServico = pCodigoServico;
            EventoWindowsLog = pEventoWindowsLog;
            EventoWindowsFonte = pEventoWindowsFonte;
            Contexto = pContexto;
            GravarEventoWindows = pGravarEventoWindows;
            logDebug = pLogDebug;
            logError = pLogError;
            logWarning = pLogWarning;
            logSQL = pLogSQL;
        }
        #endregion Construtores

        #region GravarLog
        /// <summary>
        /// Forma completa. descricao vai para mensagem; descricaocompleta, caminho e a exceção para contexto;
        /// diferenciador para diferenciadornumero, numero para numerosequencia, dataemissao para dtemissao e
        /// codigooperador para cnpjcpfcodigoemissor. eventoWindowsLog/eventoWindowsFonte substituem os do construtor.
        /// </summary>
        public void GravarLog(enuTipoLog tipolog, string rotina, string descricao, string descricaocompleta = null,
                              int? tipodocumento = null, int? grupo = null, int? empresa = null, int? filial = null, int? unidade = null,
                              int? diferenciador = null, int? serie = null, long? numero = null, string chaveacesso = null,
                              DateTime? dataemissao = null, string caminho = null, long? codigooperador = null, Exception exception = null,
                              string eventoWindowsLog = null, string eventoWindowsFonte = null)
        {
            // descricao becomes mensagem; the contexto built next is the "detail" that Registrar
            // later places between header and exception.
            var _Registro = NovoRegistro((int)tipolog, (int)CodigoServico, rotina, descricao);
            // Example: descricaocompleta "X" and caminho "C:\a" give "X" and "Caminho: C:\a" on
            // two lines; an empty caminho adds nothing.
            _Registro.contexto = Juntar(descricaocompleta, string.IsNullOrEmpty(caminho) ? null : "Caminho: " + caminho);
            PreencherDocumento(_Registro, tipodocumento, grupo, empresa, filial, unidade, diferenciador, serie, numero, chaveacesso, dataemissao, codigooperador);
            Registrar(_Registro, exception, eventoWindowsLog, eventoWindowsFonte, true, null, null);
        }

        /// <summary>
        /// Exceção com o log de eventos da chamada (ex:, wEventoWindowsLog:, wEventoWindowsFonte:).
        /// gravarEventoWindows falso: não vai para o log de eventos, salvo se a linha não puder ser gravada.
        /// </summary>
        public void GravarLog(enuTipoLog tipolog, string rotina, Exception ex, bool gravarEventoWindows = true,
                              string wEventoWindowsLog = null, string wEventoWindowsFonte = null)
        {
            // mensagem is left null so that Registrar fills it with ex.Message.
            Registrar(NovoRegistro((int)tipolog, (int)CodigoServico, rotina, null), ex, wEventoWindowsLog, wEventoWindowsFonte, gravarEventoWindows, null, null);
        }

        /// <summary>Exceção entre um cabeçalho e um rodapé (textos antes e depois dela em contexto e no log de eventos).</summary>
        public void GravarLog(enuTipoLog tipolog, string rotina, Exception exception, string cabecalho, string rodape)
        {
            Registrar(NovoRegistro((int)tipolog, (int)CodigoServico, rotina, null), exception, null, null, true, cabecalho, rodape);
        }

        /// <summary>
        /// Exceção com o log de eventos da chamada (exception:, e: log, f: fonte), como ProcessamentoDocumentoEletronico a chama.
        /// </summary>
        public void GravarLog(enuTipoLog tipolog, string rotina, Exception exception, string e, string f, bool gravarEventoWindows = true)
        {
            Registrar(NovoRegistro((int)tipolog, (int)CodigoServico, rotina, null), exception, e, f, gravarEventoWindows, null, null);
        }

        /// <summary>
        /// Mensagem de um documento (codigoeventolog: o tipo do documento, 6, 8, 10..., gravado em tipodocumento).
        /// </summary>
        public void GravarLog(enuTipoLog tipolog, string rotina, string descricao, int codigoeventolog,
                              int? grupo = null, int? empresa = null, int? filial = null, int? unidade = null,
                              int? diferenciadornumero = null, int? serie = null, long? numero = null)
        {
            var _Registro = NovoRegistro((int)tipolog, (int)CodigoServico, rotina, descricao);
            // codigoeventolog is stored as tipodocumento; chave de acesso, emission date and
            // operator stay empty.
            PreencherDocumento(_Registro, codigoeventolog, grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, null, null, null);
            // With no exception, this reaches the event log only for error types or when
            // GravarEventoWindows is on.
            Registrar(_Registro, null, null, null, true, null, null);
        }
        #endregion GravarLog

        #region GravarLogDocumentoAutomatico
        /// <summary>
        /// Log da emissão automática de documentos: servico vai para codigoservico, codigologservico (a sequência de
        /// gerardocumentoautomatico; 0 = nenhuma) para seq_gerardocumentoautomatico, codigooperador para
        /// cnpjcpfcodigoemissor, rotinaemissao (um valor de enuRotinaEmissaoAutomatica) para contexto.
        /// </summary>
        public void GravarLogDocumentoAutomatico(int tipolog, enuCodigoServico servico, long codigologservico, Enum rotinaemissao,
                                                 string rotina, string descricao, long? codigooperador, int? tipodocumento,
                                                 int? grupo, int? empresa, int? filial, int? unidade, int? diferenciador, int? serie, long? numero,
                                                 string chaveacesso = null, DateTime? dataemissao = null)
        {
            GravarDocumentoAutomatico(tipolog, (int)servico, codigologservico, rotinaemissao, rotina, descricao, null, codigooperador,
                                      tipodocumento, grupo, empresa, filial, unidade, diferenciador, serie, numero, chaveacesso, dataemissao);
        }

        /// <summary>Como a anterior, com a exceção no lugar da descrição.</summary>
        public void GravarLogDocumentoAutomatico(int tipolog, enuCodigoServico servico, long codigologservico, Enum rotinaemissao,
                                                 string rotina, Exception descricao, long? codigooperador, int? tipodocumento,
                                                 int? grupo, int? empresa, int? filial, int? unidade, int? diferenciador, int? serie, long? numero,
                                                 string chaveacesso = null, DateTime? dataemissao = null)
        {
            GravarDocumentoAutomatico(tipolog, (int)servico, codigologservico, rotinaemissao, rotina, null, descricao, codigooperador,
                                      tipodocumento, grupo, empresa, filial, unidade, diferenciador, serie, numero, chaveacesso, dataemissao);
        }

        /// <summary>Como a primeira, com o código do serviço inteiro.</summary>
        public void GravarLogDocumentoAutomatico(int tipolog, int servico, long codigologservico, Enum rotinaemissao,
                                                 string rotina, string descricao, long? codigooperador, int? tipodocumento,
                                                 int? grupo, int? empresa, int? filial, int? unidade, int? diferenciador, int? serie, long? numero,
                                                 string chaveacesso = null, DateTime? dataemissao = null)
        {
            GravarDocumentoAutomatico(tipolog, servico, codigologservico, rotinaemissao, rotina, descricao, null, codigooperador,
                                      tipodocumento, grupo, empresa, filial, unidade, diferenciador, serie, numero, chaveacesso, dataemissao);
        }

        /// <summary>Como a segunda, com o código do serviço inteiro.</summary>
        public void GravarLogDocumentoAutomatico(int tipolog, int servico, long codigologservico, Enum rotinaemissao,
                                                 string rotina, Exception descricao, long? codigooperador, int? tipodocumento,
                                                 int? grupo, int? empresa, int? filial, int? unidade, int? diferenciador, int? serie, long? numero,
                                                 string chaveacesso = null, DateTime? dataemissao = null)
        {
            GravarDocumentoAutomatico(tipolog, servico, codigologservico, rotinaemissao, rotina, null, descricao, codigooperador,
                                      tipodocumento, grupo, empresa, filial, unidade, diferenciador, serie, numero, chaveacesso, dataemissao);
        }
        #endregion GravarLogDocumentoAutomatico

        #region GravaLog
        /// <summary>
        /// Procedure log das transações (Action&lt;string&gt;): registra o comando SQL quando logSQL está ligado.
        /// Os comandos da própria gravação do log são ignorados.
        /// </summary>
        public void GravaLog(string pSql)
        {
            // _GravandoRegistro is tested first: the log's own insert passes through this
            // procedure and must not recurse. Whitespace-only commands are dropped.
            if (_GravandoRegistro || !logSQL || string.IsNullOrWhiteSpace(pSql))
                return;
            // The SQL type falls in the SQL category, so Registrar checks logSQL again and echoes
            // only if GravarEventoWindows is on.
            Registrar(NovoRegistro((int)enuTipoLog.SQL, (int)CodigoServico, RotinaSQL, pSql), null, null, null, true, null, null);
        }
        #endregion GravaLog

        #region Métodos privados
        private static logservico NovoRegistro(int pTipoLog, int pCodigoServico, string pRotina, string pDescricao)
        {
            return new logservico
            {
                codigoservico = pCodigoServico,
                tipolog = pTipoLog,
                rotina = pRotina,
                mensagem = pDescricao
            };
        }

        /// <summary>Os dados do documento do registro; codigooperador vai para cnpjcpfcodigoemissor.</summary>
        private static void PreencherDocumento(logservico pRegistro, int? pTipoDocumento, int? pGrupo, int? pEmpresa, int? pFilial,
                                               int? pUnidade, int? pDiferenciador, int? pSerie, long? pNumero, string pChaveAcesso,
                                               DateTime? pDataEmissao, long? pCodigoOperador)
        {
            pRegistro.tipodocumento = pTipoDocumento;
            pRegistro.grupo = pGrupo;
            pRegistro.empresa = pEmpresa;
            pRegistro.filial = pFilial;
            pRegistro.unidade = pUnidade;
            pRegistro.diferenciadornumero = pDiferenciador;
            pRegistro.serie = pSerie;
            pRegistro.numerosequencia = pNumero;
            pRegistro.chaveacesso = pChaveAcesso;
            pRegistro.dtemissao = pDataEmissao;
            // The operator code is stored as its decimal text; null stays null.
            pRegistro.cnpjcpfcodigoemissor = pCodigoOperador.HasValue ? pCodigoOperador.Value.ToString() : null;
        }

        private void GravarDocumentoAutomatico(int pTipoLog, int pServico, long pCodigoLogServico, Enum pRotinaEmissao, string pRotina,
                                               string pDescricao, Exception pException, long? pCodigoOperador, int? pTipoDocumento,
                                               int? pGrupo, int? pEmpresa, int? pFilial, int? pUnidade, int? pDiferenciador, int? pSerie,
                                               long? pNumero, string pChaveAcesso, DateTime? pDataEmissao)
        {
            var _Registro = NovoRegistro(pTipoLog, pServico, pRotina, pDescricao);
            // Example: enuRotinaEmissaoAutomatica.GerarDocumentoAutomatico gives "Rotina de
            // emissão automática: GerarDocumentoAutomatico".
            _Registro.contexto = pRotinaEmissao == null ? null : "Rotina de emissão automática: " + pRotinaEmissao;
            PreencherDocumento(_Registro, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero, pChaveAcesso, pDataEmissao, pCodigoOperador);
            // Zero or a negative value means no sequence and is stored as null.
            _Registro.seq_gerardocumentoautomatico = pCodigoLogServico > 0 ? (long?)pCodigoLogServico : null;
            Registrar(_Registro, pException, null, null, true, null, null);
        }

        /// <summary>
        /// Aplica a chave do tipo, grava a linha (contexto = cabeçalho, detalhe, exceção, rodapé) e, conforme as regras
        /// da classe, escreve no log de eventos. Nunca lança exceção.
        /// </summary>
        private void Registrar(logservico pRegistro, Exception pException, string pEventoWindowsLog, string pEventoWindowsFonte,
                               bool pGravarEventoWindows, string pCabecalho, string pRodape)
        {
            // A blank override falls back to the log and source given to the constructor.
            string _Log = string.IsNullOrWhiteSpace(pEventoWindowsLog) ? EventoWindowsLog : pEventoWindowsLog;
            string _Fonte = string.IsNullOrWhiteSpace(pEventoWindowsFonte) ? EventoWindowsFonte : pEventoWindowsFonte;
            try
            {
                // The key is checked before anything else; with it off, nothing reaches the
                // database or the event log.
                var _Categoria = Classificar(pRegistro.tipolog, pException != null);
                if (!ChaveLigada(_Categoria))
                    return;

                // The original detail is kept for the event text before contexto is overwritten
                // with the combined text.
                string _Detalhe = pRegistro.contexto;
                pRegistro.datahora = DateTime.Now;
                pRegistro.computador = NomeComputador();
                // The exception message fills mensagem only when no description was given.
                if (string.IsNullOrEmpty(pRegistro.mensagem) && pException != null)
                    pRegistro.mensagem = pException.Message;
                // The order is header, detail, full exception text, footer; empty parts are
                // skipped.
                pRegistro.contexto = Juntar(pCabecalho, _Detalhe, pException == null ? null : pException.ToString(), pRodape);

                Exception _Falha;
                bool _Gravado = GravarRegistro(pRegistro, out _Falha);
                // pGravarEventoWindows = false turns off the echo, but a row that was not saved
                // still reaches the event log through the next test.
                bool _Eco = pGravarEventoWindows && (GravarEventoWindows || _Categoria == enuCategoriaLog.Erro || pException != null);
                if (_Gravado && !_Eco)
                    return;

                // This is reached when the save failed (always when there is no context) or when
                // the echo applies.
                string _Texto = Juntar(
                    string.Format("{0} [{1}] {2}", CodigoServico, NomeTipoLog(pRegistro.tipolog), pRegistro.rotina),
                    pRegistro.mensagem == null || (pException != null && pRegistro.mensagem == pException.Message) ? null : pRegistro.mensagem,
                    pCabecalho,
                    _Detalhe,
                    pRodape,
                    _Falha == null ? null : "Falha ao gravar manutencao.logservico: " + _Falha.Message);
                EventoWindows.GravarEvento(_Log, _Fonte, _Texto, TipoEvento(_Categoria), pException);
            }
            catch (Exception _Erro)
            {
                // Every failure ends here, so callers never see an exception from logging.
                EventoWindows.GravarEvento(_Log, _Fonte, "LogIncluir: falha ao registrar o log da rotina " + pRegistro.rotina, EventLogEntryType.Error, _Erro);
            }
        }

        /// <summary>Insere a linha pelo contexto, dentro de um ponto de salvamento quando há transação aberta.</summary>
        private bool GravarRegistro(logservico pRegistro, out Exception pFalha)
        {
            pFalha = null;
            // A call made while this thread is already writing returns false, so the entry goes to
            // the event log instead of recursing.
            if (Contexto == null || _GravandoRegistro)
                return false;

            // This is set before the insert, because the insert's own SQL comes back through
            // GravaLog.
            _GravandoRegistro = true;
            bool _PontoCriado = false;
            try
            {
                // A savepoint needs an open transaction; without one there is no caller work to
                // protect.
                if (Contexto.Transacao != null && Contexto.Transacao.TransacaoAtual != null)
                {
                    // Uma falha dentro da transação do chamador a deixaria abortada; o ponto de salvamento a isola.
                    Contexto.Database.ExecuteSqlCommand("SAVEPOINT " + PontoSalvamento);
                    _PontoCriado = true;
                }
                using (var _Repositorio = new RepositorioBase<logservico>(Contexto))
                {
                    pRegistro.sequencia = _Repositorio.NextVal(SequenciaLogServico);
                    _Repositorio.Adicionar(pRegistro);
                    _Repositorio.SaveAll();
                }
                // Releasing keeps the row inside the caller's transaction: it commits or rolls
                // back with that transaction.
                if (_PontoCriado)
                    Contexto.Database.ExecuteSqlCommand("RELEASE SAVEPOINT " + PontoSalvamento);
                return true;
            }
            catch (Exception _Erro)
            {
                pFalha = _Erro;
                if (_PontoCriado)
                {
                    try
                    {
                        // This undoes only the log insert and leaves the caller's transaction
                        // usable; errors here are swallowed because pFalha already carries the
                        // original failure.
                        Contexto.Database.ExecuteSqlCommand("ROLLBACK TO SAVEPOINT " + PontoSalvamento);
                        Contexto.Database.ExecuteSqlCommand("RELEASE SAVEPOINT " + PontoSalvamento);
                    }
                    catch
                    {
                    }
                }
                return false;
            }
            finally
            {
                // This is reset in finally, so one failed insert does not block later logging on
                // this thread.
                _GravandoRegistro = false;
            }
        }

        private static enuCategoriaLog Classificar(int pTipoLog, bool pTemExcecao)
        {
            // The int overloads can pass any number; e.g. 99 counts as Aviso (logWarning), or as
            // Erro if there is an exception.
            if (!Enum.IsDefined(typeof(enuTipoLog), pTipoLog))
                return pTemExcecao ? enuCategoriaLog.Erro : enuCategoriaLog.Aviso;

            switch ((enuTipoLog)pTipoLog)
            {
                case enuTipoLog.Error:
                case enuTipoLog.Erro:
                case enuTipoLog.ERRO:
                case enuTipoLog.Excecao:
                case enuTipoLog.Critico:
                    return enuCategoriaLog.Erro;
                case enuTipoLog.Warning:
                case enuTipoLog.Alerta:
                    return enuCategoriaLog.Aviso;
                case enuTipoLog.SQL:
                    return enuCategoriaLog.SQL;
                case enuTipoLog.GERAL:
                    // GERAL depends on the exception: with one it is checked against logError,
                    // without one against logDebug.
                    return pTemExcecao ? enuCategoriaLog.Erro : enuCategoriaLog.Depuracao;
                default:
                    // Debug, Info, Evento
                    return enuCategoriaLog.Depuracao;
            }
        }

        private bool ChaveLigada(enuCategoriaLog pCategoria)
        {
            switch (pCategoria)
            {
                case enuCategoriaLog.Erro:
                    return logError;
                case enuCategoriaLog.Aviso:
                    return logWarning;
                case enuCategoriaLog.SQL:
                    return logSQL;
                default:
                    return logDebug;
            }
        }

        /// <summary>
        /// Both Depuracao and SQL are written as Information.
        /// </summary>
        private static EventLogEntryType TipoEvento(enuCategoriaLog pCategoria)
        {
            switch (pCategoria)
            {
                case enuCategoriaLog.Erro:
                    return EventLogEntryType.Error;
                case enuCategoriaLog.Aviso:
                    return EventLogEntryType.Warning;
                default:
                    return EventLogEntryType.Information;
            }
        }

        private static string NomeTipoLog(int pTipoLog)
        {
            // An undefined value prints as its number, e.g. 99 gives "99".
            return Enum.IsDefined(typeof(enuTipoLog), pTipoLog) ? ((enuTipoLog)pTipoLog).ToString() : pTipoLog.ToString();
        }

        private static string NomeComputador()
        {
            try
            {
                // Environment.MachineName can throw InvalidOperationException; null keeps the
                // entry from being lost.
                return Environment.MachineName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Junta as partes não vazias, uma por linha; null se não houver nenhuma.</summary>
        private static string Juntar(params string[] pPartes)
        {
            // Example: (null, "a", "", "b") gives "a" and "b" on two lines; all-empty input gives
            // null, never "".
            var _Partes = pPartes.Where(p => !string.IsNullOrEmpty(p)).ToList();
            return _Partes.Count == 0 ? null : string.Join(Environment.NewLine, _Partes);
        }
        #endregion Métodos privados
    }
}
