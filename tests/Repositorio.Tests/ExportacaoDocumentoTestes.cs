/*
 * Exercises export-document generation end to end against the database. Each test truncates the
 * export tables and inserts document 1 with one 00:00 schedule and one destination. It then runs a
 * single pass of the TaltaRix export procedure and reads back the destination status rows and the
 * archived file rows. Status returns every destination outcome as "situation|message" pairs in id
 * order, so one string checks them all. The database-function test then also runs the file-export
 * procedure to show the generated files reaching a folder, which only works after document
 * generation has filled the archive tables.
 */
using System;
using System.IO;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Geração de documentos de exportação: uma passada do laço do TaltaRix por gerador (função do banco, relatório Latromi,
    /// Caquedi), com o que é gerado entregue à exportação de arquivos.
    /// </summary>
    public class ExportacaoDocumentoTestes
    {
        #region Apoio
        private static void Preparar()
        {
            Apoio.Preparar();
            // Truncation runs after Apoio.Preparar and before any insert, so each test starts with
            // no documents, schedules, destinations, statuses or archived files. The counts
            // asserted later depend on these tables starting empty.
            Apoio.Valor(@"TRUNCATE public.exportacaodocumento, public.exportacaodocumento_horario, public.exportacaodocumento_destino,
                          public.exportacaodocumento_horario_parametro, public.exportacaodocumento_destino_horario_status,
                          public.exportacaodocumento_destino_horario_status_parametro, arquivo.exportacaoarquivo,
                          arquivo.exportacaoarquivo_arquivobinario, arquivo.exportacaoarquivo_log");
        }

        /// <summary>Documento 1 com um horário vencido (00:00) e um destino do tipo dado (1 diretório, 2 e-mail).</summary>
        private static void Documento(int pTipoGerador, string pNomeArquivo, string pColunas, string pValores, int pTipoDestino, string pDiretorio = null)
        {
            // Extra columns and values are spliced in raw through {2} and {3}, so callers pass
            // them with a leading comma, or both empty. A null file name becomes SQL NULL rather
            // than an empty string.
            Apoio.Valor(string.Format(@"INSERT INTO public.exportacaodocumento (id, tipogerador, nomearquivo, grupo, empresa, filial, unidade, cnpjcpfcodigo{2})
                                        VALUES (1, {0}, {1}, 1, 1, 1, 1, '12345678000190'{3})", pTipoGerador, pNomeArquivo == null ? "NULL" : "'" + pNomeArquivo + "'", pColunas, pValores));
            // A 00:00 execution time has always passed by the time the test runs, which makes the
            // schedule due on the first pass.
            Apoio.Valor("INSERT INTO public.exportacaodocumento_horario (id, idexportacaodocumento, horaexecucao) VALUES (1, 1, '00:00')");
            Apoio.Valor(string.Format(@"INSERT INTO public.exportacaodocumento_destino (id, idexportacaodocumento, dtinc, ativoinativo, tipo, descricao, emailmodoenvioanexo, emaildestinatario,
                                        emailassunto, emailtexto, diretoriodestino, ftptipoconexao, wstipoclient, wstipoautenticacao, ftphabilitarssl, ftpmodocriptografia, wsoauth2granttype)
                                        VALUES (1, 1, now(), 1, {0}, 'destino', 1, 'cliente@exemplo.com.br', 'Relatório', 'Segue.', {1}, 1, 2, 1, 2, 1, 1)", pTipoDestino, pDiretorio == null ? "NULL" : "'" + pDiretorio + "'"));
        }

        /// <summary>
        /// Adds a parameter to schedule 1. The name fills both descricao and nomeparametro, and
        /// each optional argument left null becomes SQL NULL.
        /// </summary>
        private static void Parametro(long pId, string pNome, string pValor, int pTipo, int? pTipoData = null, int? pDias = null, string pMascara = null)
        {
            Apoio.Valor(string.Format(@"INSERT INTO public.exportacaodocumento_horario_parametro (id, idexportacaodocumentohorario, descricao, dtinc, nomeparametro, valorparametro, tipoparametro, tipodata, quantidadedias, mascaradata)
                                        VALUES ({0}, 1, '{1}', now(), '{1}', {2}, {3}, {4}, {5}, {6})", pId, pNome, pValor == null ? "NULL" : "'" + pValor + "'", pTipo,
                                        pTipoData?.ToString() ?? "NULL", pDias?.ToString() ?? "NULL", pMascara == null ? "NULL" : "'" + pMascara + "'"));
        }

        /// <summary>Uma passada do laço.</summary>
        private static void Passada()
        {
            var _TaltaRix = Apoio.NovoTaltaRix();
            // Cleared before the call so the procedure makes the one pass the summary describes
            // and then returns.
            _TaltaRix.ParametroSistema.ProcessarExportacaoDocumento = false;
            _TaltaRix.ExecutarProcedimentoProcessarExportacaoDocumento();
        }

        /// <summary>
        /// Gives for example "1|,1|" for two statuses with no message, or "3|text" for one failure.
        /// coalesce keeps the pipe when mensagemerro is null.
        /// </summary>
        private static string Status() =>
            Convert.ToString(Apoio.Valor("SELECT string_agg(situacaoenvio || '|' || coalesce(mensagemerro, ''), ',' ORDER BY id) FROM public.exportacaodocumento_destino_horario_status"));
        #endregion Apoio

        [Fact]
        public void Funcao_CadaLinhaViraArquivoQueAExportacaoGravaNaPasta()
        {
            Preparar();
            string _Destino = Path.Combine(Path.GetTempPath(), "documento-" + Guid.NewGuid().ToString("N"));
            // The function returns one text row per parameter it reads from the JSON. As the later
            // asserts on ...1.txt and ...2.txt show, each row becomes its own file.
            Apoio.Valor(@"CREATE OR REPLACE FUNCTION public.fnc_teste_exportacaodocumento(p json) RETURNS SETOF text LANGUAGE sql AS
                          $$ SELECT 'desde;' || (p->>'desde') UNION ALL SELECT 'cliente;' || (p->>'cliente') $$");
            Documento(1, "EXP_{yyyyMMdd}.txt", ", funcao", ", 'public.fnc_teste_exportacaodocumento'", 1, _Destino);
            // Parameter type 2 with date type 2, 1 day and mask yyyyMMdd resolves to yesterday in
            // that format, which is compared against _Ontem below.
            Parametro(1, "desde", null, 2, 2, 1, "yyyyMMdd");
            // Type 3 with value cnpjcpfcodigo takes the document's own column, so the function
            // receives 12345678000190.
            Parametro(2, "cliente", "cnpjcpfcodigo", 3);
            string _Ontem = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");

            Passada();

            // The resolved date is written back to valortestefuncao on the parameter row.
            Assert.Equal(_Ontem, Apoio.Valor("SELECT valortestefuncao FROM public.exportacaodocumento_horario_parametro WHERE id = 1"));
            // Two status rows, one per generated file.
            Assert.Equal("1|,1|", Status());
            // Two statuses with two parameters each gives 2 × 2 = 4 parameter rows.
            Assert.Equal(4, Apoio.Contar("SELECT 1 FROM public.exportacaodocumento_destino_horario_status_parametro"));
            // a exportação de arquivos leva os dois arquivos à pasta do destino
            var _TaltaRix = Apoio.NovoTaltaRix();
            _TaltaRix.ParametroSistema.ProcessarExportacaoArquivo = false;
            _TaltaRix.ExecutarProcedimentoProcessarExportacaoArquivo();
            // The {yyyyMMdd} token is replaced by today's date and the row index is inserted
            // before the extension, giving EXP_<today>1.txt and EXP_<today>2.txt.
            string _Nome = "EXP_" + DateTime.Today.ToString("yyyyMMdd");
            Assert.Equal("desde;" + _Ontem, File.ReadAllText(Path.Combine(_Destino, _Nome + "1.txt")));
            Assert.Equal("cliente;12345678000190", File.ReadAllText(Path.Combine(_Destino, _Nome + "2.txt")));
            // Only reached when every assert above passed.
            Directory.Delete(_Destino, true);
        }

        [Fact]
        public void Funcao_TextoAcentuadoGuardadoSemPerda()
        {
            Preparar();
            // Returns one accented line so the stored bytes can be checked after decoding.
            Apoio.Valor("CREATE OR REPLACE FUNCTION public.fnc_teste_exportacaodocumento(p json) RETURNS SETOF text LANGUAGE sql AS $$ SELECT 'Razão: São João' $$");
            Documento(1, "ACENTO.txt", ", funcao", ", 'public.fnc_teste_exportacaodocumento'", 1, Path.GetTempPath());

            Passada();

            // Decoding conteudoarquivo as UTF8 must give the exact string back, so the content is
            // stored UTF-8 encoded.
            Assert.Equal("Razão: São João", Apoio.Valor("SELECT convert_from(conteudoarquivo, 'UTF8') FROM arquivo.exportacaoarquivo_arquivobinario"));
        }

        [Fact]
        public void Funcao_SemNomeDeArquivoRegistraErro()
        {
            Preparar();
            // With a null nomearquivo, generation stops before writing anything: one status row
            // with situation 3 and the message, and no rows handed to file export.
            Documento(1, null, ", funcao", ", 'public.fnc_teste_exportacaodocumento'", 1, "/tmp");

            Passada();

            Assert.Equal("3|Processo Abortado! Não foi possível definir o nome do arquivo.", Status());
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM arquivo.exportacaoarquivo"));
        }

        [Fact]
        public void Latromi_BaixaORelatorioComOsParametrosEOEntregaAoEmail()
        {
            Preparar();
            // Generator type 2 downloads the report from a URL on the stub server.
            // urltipoarquivogerado csv becomes the extension added to the name after
            // fat_{yyyyMMdd} is expanded.
            Documento(2, "fat_{yyyyMMdd}", ", url, urltipoarquivogerado",
                      string.Format(", '{0}latromi/relatorios/Faturamento?id=5&_sessao=x', 'csv'", Apoio.UrlStubs), 2);
            // Date type 1 with no day count and mask dd/MM/yyyy resolves to today and is sent to
            // the report as inicio.
            Parametro(1, "inicio", null, 2, 1, null, "dd/MM/yyyy");

            Passada();

            Assert.Equal("1|", Status());
            // The stub answers with the parameters it received, one per line: id from the URL
            // query and inicio from the schedule. The join picks the archived file of the e-mail
            // export (tipoenvio 2) to the destination's recipient.
            Assert.Equal("fat_" + DateTime.Today.ToString("yyyyMMdd") + ".csv|parametro;valor\nid;5\ninicio;" + DateTime.Today.ToString("dd/MM/yyyy") + "\n",
                         Apoio.Valor(@"SELECT ab.nomearquivo || '|' || convert_from(ab.conteudoarquivo, 'UTF8') FROM arquivo.exportacaoarquivo_arquivobinario ab
                                       JOIN arquivo.exportacaoarquivo ea ON ea.id = ab.idexportacaoarquivo AND ea.tipoenvio = 2 AND ea.emaildestinatario = 'cliente@exemplo.com.br'"));
        }

        [Fact]
        public void Latromi_URLInacessivelRegistraErro()
        {
            Preparar();
            // Port 1 on the loopback address makes the connection fail.
            Documento(2, "fat", ", url, urltipoarquivogerado", ", 'http://127.0.0.1:1/relatorio?id=5', 'pdf'", 2);

            Passada();

            // The message quotes the URL after the generator appended exportNow=PDF, from
            // urltipoarquivogerado pdf in upper case, and Logout=true.
            Assert.Equal("3|Não foi possivel se conectar no Web Service http://127.0.0.1:1/relatorio?id=5&exportNow=PDF&Logout=true", Status());
        }

        [Fact]
        public void Caquedi_RecusadoComMensagem()
        {
            Preparar();
            Documento(3, "caq.txt", "", "", 1, "/tmp");

            Passada();

            // StartsWith, because more text may follow this prefix in the stored message.
            Assert.StartsWith("3|Message: Processo Abortado! Tipo de Exportação não homologado.", Status());
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM arquivo.exportacaoarquivo"));
        }
    }
}
