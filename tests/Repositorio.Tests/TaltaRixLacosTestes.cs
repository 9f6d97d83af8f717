/*
 * Runs single passes of TaltaRix service loops against a seeded database. Each test seeds data
 * through Apoio and creates a TaltaRix with Apoio.NovoTaltaRix. It then clears the loop's
 * ParametroSistema flag, calls the procedure and checks the outcome with SQL. The Latromi tests
 * cover turning a session into a login and refusing a wrong key. The Globus test covers pending
 * person records. The last test starts the whole service with Iniciar to see it drop finished
 * import threads from its list and log each removal.
 */
using System;
using System.Threading;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Os laços do TaltaRix.ParametrosLatromiGlobus.cs, cada um numa passada (o seu parâmetro desligado encerra o laço após o trabalho).
    /// </summary>
    public class TaltaRixLacosTestes
    {
        /// <summary>
        /// Builds one session JSON with the given id and user, app 2, a start time of 08:00 today
        /// and a null end time. For example, Sessao("S-1", "joao") gives a session whose sessionid
        /// is S-1 and whose username is joao.
        /// </summary>
        private static string Sessao(string pId, string pUsuario) =>
            "{\"username\":\"" + pUsuario + "\",\"sessionid\":\"" + pId + "\",\"app\":2,\"starttime\":\"" + DateTime.Now.ToString("yyyy-MM-dd") + "T08:00:00\",\"endtime\":null}";

        [Fact]
        public void LatromiLogins_SessaoDoLatromiViraLogin()
        {
            Apoio.Preparar();
            Apoio.Stub("latromi/web/api/_integrationkey", "chave-teste");
            Apoio.Stub("latromi/web/api/_sessions", Sessao("S-1", "joao"));
            var _TaltaRix = Apoio.NovoTaltaRix();
            // The flag is cleared before the call because the procedure runs on the calling thread
            // and the assertions follow it directly.
            _TaltaRix.ParametroSistema.ProcessarLatromiLogins = false;

            _TaltaRix.ExecutarProcedimentoProcessarLatromiLogins();

            // Session S-1 must end up as a usuario_login row keyed by idsessao and holding the
            // session's username.
            Assert.Equal("joao", Apoio.Valor("SELECT usuario FROM manutencao.usuario_login WHERE idsessao = 'S-1'"));
        }

        [Fact]
        public void LatromiLogins_ChaveRecusadaGravaErroENenhumLogin()
        {
            Apoio.Preparar("chave-errada");
            // Preparar gets chave-errada while the _integrationkey stub holds chave-certa, so the
            // keys differ and the run is expected to abort.
            Apoio.Stub("latromi/web/api/_integrationkey", "chave-certa");
            Apoio.Stub("latromi/web/api/_sessions", Sessao("S-2", "ana"));
            var _TaltaRix = Apoio.NovoTaltaRix();
            _TaltaRix.ParametroSistema.ProcessarLatromiLogins = false;

            _TaltaRix.ExecutarProcedimentoProcessarLatromiLogins();

            // A refused key writes no login at all and exactly one logservico row. Its rotina ends
            // in ProcessarLatromiLogins, and its message starts with Processo Abortado! and
            // contains 401.
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM manutencao.usuario_login"));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE rotina LIKE '%ProcessarLatromiLogins' AND mensagem LIKE 'Processo Abortado!%401%'"));
        }

        [Fact]
        public void IntegrarCadastroGlobus_EnviaPendentesEMarcaResultado()
        {
            Apoio.Preparar();
            Apoio.Valor(@"INSERT INTO public.cadastro (codigo, razaosocial, optantesimples, exibirbrowsecadastro, exportaacima50porcento, classificacao, tipocontabancaria)
                          VALUES ('12345678909', 'MARIA DA SILVA', 0, 1, 0, 1, 0)");
            // Three queue rows. Id 1 has a matching cadastro row. Id 2 has a code with no
            // cadastro. Id 3 shares id 1's code but already has situacao 2.
            Apoio.Valor(@"INSERT INTO manutencao.integracaoglobuscadastropf (id, grupo, empresa, cnpjcpfcodigo, situacao, dtinc) VALUES
                          (1, 1, 1, '12345678909', 1, now()), (2, 1, 1, '98765432100', 1, now()), (3, 1, 1, '12345678909', 2, now())");
            var _TaltaRix = Apoio.NovoTaltaRix();
            _TaltaRix.ParametroSistema.ProcessarIntegrarCadastroGlobus = false;

            _TaltaRix.ExecutarProcedimentoProcessarIntegrarCadastroGlobus();

            // com cadastro: integrado com o código do Globus; sem nome: recusado, com a mensagem do serviço
            Assert.Equal("2|GLB000001|", Apoio.Valor("SELECT situacao || '|' || coalesce(codigoexterno, '') || '|' || coalesce(mensagemerro, '') FROM manutencao.integracaoglobuscadastropf WHERE id = 1"));
            // Row 1 is checked as one pipe-joined string of situacao, codigoexterno and
            // mensagemerro, so 2|GLB000001| means situacao 2, that code and no error. Row 2 is
            // checked column by column: situacao 3 and a non-null message.
            Assert.Equal(3, (int)Apoio.Valor("SELECT situacao FROM manutencao.integracaoglobuscadastropf WHERE id = 2"));
            Assert.NotNull(Apoio.Valor("SELECT mensagemerro FROM manutencao.integracaoglobuscadastropf WHERE id = 2"));
            // a linha já integrada não é reenviada
            Assert.Equal(DBNull.Value, Apoio.Valor("SELECT dtalt FROM manutencao.integracaoglobuscadastropf WHERE id = 3"));
        }

        [Fact]
        public void ProcessarImportacao_RemoveThreadsEncerradasDaLista()
        {
            Apoio.Preparar();
            // os outros laços que o início liga fazem uma passada sem efeito e param, ou nada fazem (base de homologação)
            Apoio.Valor("UPDATE public.aboutjetclass SET basehomologacao = 1");
            var _TaltaRix = Apoio.NovoTaltaRix();
            // All three other loop flags are cleared so those loops stop after one pass once
            // Iniciar has started them.
            _TaltaRix.ParametroSistema.ProcessarLatromiLogins = false;
            _TaltaRix.ParametroSistema.ProcessarIntegrarCadastroGlobus = false;
            _TaltaRix.ParametroSistema.ProcessarRemoverArquivosAntigos = false;
            // The thread is started and joined before it is added, so it has already finished when
            // the service inspects ControleExecucaoThreadProcessarImportacao.
            var _Encerrada = new Thread(() => { });
            _Encerrada.Start();
            _Encerrada.Join();
            _TaltaRix.ControleExecucaoThreadProcessarImportacao.Add(new Services.TaltaRix.TaltaRix.ControleExecucaoThread { thrd = _Encerrada, processo = "importacao", controle = "lote 7" });

            _TaltaRix.Iniciar();
            // Polls up to 100 times at 100 ms, about 10 seconds, and stops early once the list is
            // empty. Parar then runs either way before the assertions.
            for (int i = 0; i < 100 && _TaltaRix.ControleExecucaoThreadProcessarImportacao.Count > 0; i++)
                Thread.Sleep(100);
            _TaltaRix.Parar(1000);

            Assert.Empty(_TaltaRix.ControleExecucaoThreadProcessarImportacao);
            // The removal must be logged once under RemoveThreadListaProcessarImportacao, with
            // chaveacesso REMOVIDO and the entry's processo value, importacao, as the message.
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE rotina = 'RemoveThreadListaProcessarImportacao' AND chaveacesso = 'REMOVIDO' AND mensagem = 'importacao'"));
        }
    }
}
