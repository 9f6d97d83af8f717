/*
 * Runs a single pass of the TaltaRix export procedure over rows in arquivo.exportacaoarquivo and
 * checks where the file ended up, the row's situacao, attempt count and send date, and the log
 * message. The tests use tipoenvio 1 for a directory, 3 for FTP or FTPS and 2 for e-mail, and read
 * each outcome through Situacao, e.g. "2|1|true" when sent and "3|1|false" on error. Registro and
 * ArquivoEmLinha insert the row and its file; Unidade adds the SMTP account for the e-mail tests.
 * Limpa recreates the subfolder of Pasta the servers write to before the pass, so the assertions
 * see only this pass's output.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Exportação de arquivos (pasta, FTP, FTPS, e-mail): uma passada do laço do TaltaRix como o início o liga.
    /// Usa os servidores de tests/servidores (FTP 2121, FTPS 2990, SMTP 2525).
    /// </summary>
    public class ExportacaoArquivoTestes
    {
        /// <summary>
        /// Must be set in the app configuration; every Limpa call and the certificate path combine
        /// with it.
        /// </summary>
        private static readonly string Pasta = ConfigurationManager.AppSettings["PastaServidoresTestes"];

        #region Apoio
        private static void Preparar()
        {
            Apoio.Preparar();
            // Emptied so that the inserted ids and the log counts start from a clean state.
            Apoio.Valor(@"TRUNCATE arquivo.exportacaoarquivo, arquivo.exportacaoarquivo_arquivobinario, arquivo.exportacaoarquivo_log,
                          arquivo.arquivobinario, public.unidade, public.unidade_sslprotocols");
        }

        /// <summary>Registro de exportação pendente, com as colunas dadas além das obrigatórias.</summary>
        private static void Registro(long pId, int pTipoEnvio, string pColunas = "", string pValores = "")
        {
            // Every row starts pending: situacao 1, zero attempts, bloqueado 2. pColunas and
            // pValores must each start with a comma because they are appended to the column and
            // value lists, e.g. ", diretorioexportacao, registropai" with ", '<dir>', 1".
            Apoio.Valor(string.Format(@"INSERT INTO arquivo.exportacaoarquivo (id, tipoenvio, situacao, numerotentativaenvio, bloqueado, emailfinalidadeenvio, grupo, empresa, filial, unidade{2})
                                        VALUES ({0}, {1}, 1, 0, 2, 1, 1, 1, 1, 1{3})", pId, pTipoEnvio, pColunas, pValores));
        }

        /// <summary>Arquivo do registro guardado na própria linha (tipoarmazenamento 2).</summary>
        private static void ArquivoEmLinha(long pIdRegistro, string pNome, string pConteudo)
        {
            // convert_to stores the text as UTF-8 bytes, and the extension comes from the name
            // without its dot: "CTE0001.xml" gives "xml".
            Apoio.Valor(string.Format(@"INSERT INTO arquivo.exportacaoarquivo_arquivobinario (situacao, idexportacaoarquivo, tipoarmazenamento, tipoarquivo, nomearquivo, extensao, conteudoarquivo, dtinc)
                                        VALUES (1, {0}, 2, 1, '{1}', '{2}', convert_to('{3}', 'UTF8'), now())", pIdRegistro, pNome, Path.GetExtension(pNome).TrimStart('.'), pConteudo));
        }

        /// <summary>
        /// PostgreSQL renders the boolean as true or false inside the concatenation, giving strings
        /// like "2|1|true".
        /// </summary>
        private static string Situacao(long pId) =>
            Convert.ToString(Apoio.Valor("SELECT situacao || '|' || numerotentativaenvio || '|' || (dtenvio IS NOT NULL) FROM arquivo.exportacaoarquivo WHERE id = " + pId));

        private static void Passada()
        {
            // The flag is turned off on this instance before the export procedure is called once
            // directly.
            var _TaltaRix = Apoio.NovoTaltaRix();
            _TaltaRix.ParametroSistema.ProcessarExportacaoArquivo = false;
            _TaltaRix.ExecutarProcedimentoProcessarExportacaoArquivo();
        }

        private static string Limpa(string pSubpasta)
        {
            string _Pasta = Path.Combine(Pasta, pSubpasta);
            // The folder is deleted recursively and recreated so earlier files do not count; the
            // e-mail test's Single() and Empty depend on this.
            if (Directory.Exists(_Pasta))
                Directory.Delete(_Pasta, true);
            Directory.CreateDirectory(_Pasta);
            return _Pasta;
        }
        #endregion Apoio

        [Fact]
        public void Diretorio_GravaArquivoBaixadoDoIxlaNorWSEMarcaPaiEFilho()
        {
            Preparar();
            // A unique temporary folder per run, deleted at the end of the test.
            string _Destino = Path.Combine(Path.GetTempPath(), "exportacao-" + Guid.NewGuid().ToString("N"));
            // Row 1 is marked as a parent and row 2 points to it. Both must end as sent, although
            // only row 1 carries a file and a directory.
            Registro(1, 1, ", diretorioexportacao, registropai", string.Format(", '{0}', 1", _Destino));
            Registro(2, 1, ", idexportacaoarquivoregistropai", ", 1");
            Apoio.Valor("INSERT INTO arquivo.arquivobinario (id, nomearquivo, extensao, tipoarmazenamento) VALUES (10, 'notas.txt', 'txt', 2)");
            // This link uses tipoarmazenamento 1 and idarquivobinario 10, so the content comes
            // from the Arquivo.svc response registered below rather than from the row.
            Apoio.Valor(@"INSERT INTO arquivo.exportacaoarquivo_arquivobinario (situacao, idexportacaoarquivo, idarquivobinario, tipoarmazenamento, tipoarquivo, dtinc)
                          VALUES (1, 1, 10, 1, 1, now())");
            Apoio.Stub("ixlanorws/Arquivo.svc/_arquivos", "{\"id\":10,\"conteudo\":\"NF 123;100,00\"}");

            Passada();

            Assert.Equal("NF 123;100,00", File.ReadAllText(Path.Combine(_Destino, "notas.txt")));
            Assert.Equal("2|1|true", Situacao(1));
            Assert.Equal("2|1|true", Situacao(2));
            Directory.Delete(_Destino, true);
        }

        [Fact]
        public void Diretorio_SemDiretorioMarcaErroEGravaMotivo()
        {
            Preparar();
            // No diretorioexportacao: the attempt is counted, the row goes to 3 and the reason is
            // logged.
            Registro(3, 1);
            ArquivoEmLinha(3, "a.txt", "x");

            Passada();

            Assert.Equal("3|1|false", Situacao(3));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM arquivo.exportacaoarquivo_log WHERE idexportacaoarquivo = 3 AND mensagem = 'Processo Abortado! O diretório não foi informado.'"));
        }

        [Fact]
        public void FTP_EnviaArquivoAoServidorEMarcaEnviado()
        {
            Preparar();
            string _Pasta = Limpa("ftp");
            // ftpcaminhopasta 'entrada' must already exist under the FTP root, since only the root
            // is recreated by Limpa.
            Directory.CreateDirectory(Path.Combine(_Pasta, "entrada"));
            Registro(4, 3, ", ftpservidor, ftpporta, ftpusuario, ftpsenha, ftpcaminhopasta, ftptipoconexao, ftphabilitarssl",
                           ", '127.0.0.1', '2121', 'exportacao', 'exportacao', 'entrada', 1, 2");
            ArquivoEmLinha(4, "CTE0001.xml", "<cte>1</cte>");

            Passada();

            Assert.Equal("<cte>1</cte>", File.ReadAllText(Path.Combine(_Pasta, "entrada", "CTE0001.xml")));
            Assert.Equal("2|1|true", Situacao(4));
        }

        [Fact]
        public void FTPS_EnviaArquivoPorTLSEMarcaEnviado()
        {
            Preparar();
            string _Pasta = Limpa("ftps");
            Registro(5, 3, ", ftpservidor, ftpporta, ftpusuario, ftpsenha, ftpcaminhopasta, ftptipoconexao, ftphabilitarssl, ftpmodocriptografia",
                           ", '127.0.0.1', '2990', 'exportacao', 'exportacao', '', 1, 1, 1");
            ArquivoEmLinha(5, "MDFE0002.xml", "<mdfe>2</mdfe>");
            // o servidor de testes usa um certificado autoassinado: só ele é aceito, além dos válidos
            var _Certificado = new X509Certificate2(Path.Combine(Pasta, "ftps-cert.pem"));
            ServicePointManager.ServerCertificateValidationCallback = (s, c, ch, e) => e == System.Net.Security.SslPolicyErrors.None || c.GetCertHashString() == _Certificado.Thumbprint;
            try
            {
                Passada();
            }
            finally
            {
                // ServicePointManager applies to the whole process, so the callback is cleared
                // even when the pass throws, to keep it from affecting other tests.
                ServicePointManager.ServerCertificateValidationCallback = null;
            }

            Assert.Equal("<mdfe>2</mdfe>", File.ReadAllText(Path.Combine(_Pasta, "MDFE0002.xml")));
            Assert.Equal("2|1|true", Situacao(5));
        }

        private static void Unidade(string pConta)
        {
            // The account value fills both nomecontaemail and senhacontaemail; null becomes SQL
            // NULL, which the no-account test relies on.
            Apoio.Valor(string.Format(@"INSERT INTO public.unidade (grupo, empresa, filial, codigo, email, nomecontaemail, senhacontaemail, servidorsmtp, servidorsmtpporta, autenticacaossl, autenticacaosmtp)
                                        VALUES (1, 1, 1, 1, 'expedicao@transportes.com.br', {0}, {0}, '127.0.0.1', 2525, 2, 1)", pConta == null ? "NULL" : "'" + pConta + "'"));
        }

        /// <summary>
        /// Appended through Registro to give e-mail rows a recipient, subject, body and type.
        /// </summary>
        private const string ColunasEmail = ", emaildestinatario, emailassunto, emailconteudo, emailtipo";
        private const string ValoresEmail = ", 'cliente@exemplo.com.br', 'Fatura 77', 'Segue a fatura.', 1";

        [Fact]
        public void Email_EnviaComAnexoPelaContaDaUnidadeEMarcaEnviado()
        {
            Preparar();
            string _Pasta = Limpa("emails");
            Unidade("conta@transportes.com.br");
            Registro(6, 2, ColunasEmail, ValoresEmail);
            ArquivoEmLinha(6, "fatura77.csv", "fatura;77");

            Passada();

            // Single() requires exactly one .eml file written by the SMTP server in this pass.
            string _Email = Directory.GetFiles(_Pasta, "*.eml").Select(File.ReadAllText).Single();
            Assert.Contains("Subject: Fatura 77", _Email);
            Assert.Contains("fatura77.csv", _Email);
            // The attachment is expected as the base64 of the UTF-8 bytes of "fatura;77".
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("fatura;77")), _Email);
            Assert.Equal("2|1|true", Situacao(6));
            // The message id stored on the row must appear in the sent message.
            Assert.Contains((string)Apoio.Valor("SELECT emailidmensagem FROM arquivo.exportacaoarquivo WHERE id = 6"), _Email);
        }

        [Fact]
        public void Email_UnidadeSemContaDeEnvioMarcaErro()
        {
            Preparar();
            Unidade(null);
            Registro(7, 2, ColunasEmail, ValoresEmail);

            Passada();

            Assert.Equal("3|1|false", Situacao(7));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM arquivo.exportacaoarquivo_log WHERE idexportacaoarquivo = 7 AND mensagem LIKE 'Processo Abortado! E-mail conta de envio não informado%'"));
        }

        [Fact]
        public void Email_AnexoObrigatorioAusenteMarcaErro()
        {
            Preparar();
            string _Pasta = Limpa("emails");
            Unidade("conta@transportes.com.br");
            Registro(8, 2, ColunasEmail, ValoresEmail);
            // Points to arquivobinario 99, which does not exist, so no e-mail may be written and
            // the row must end in error with that id in the message.
            Apoio.Valor(@"INSERT INTO arquivo.exportacaoarquivo_arquivobinario (situacao, idexportacaoarquivo, idarquivobinario, tipoarmazenamento, tipoarquivo, dtinc)
                          VALUES (1, 8, 99, 1, 1, now())");

            Passada();

            Assert.Empty(Directory.GetFiles(_Pasta));
            Assert.Equal("3|1|false", Situacao(8));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM arquivo.exportacaoarquivo_log WHERE idexportacaoarquivo = 8 AND mensagem = 'Processo Abortado! Arquivo binário de id 99 não encontrado.'"));
        }
    }
}
