/*
 * Checks three rules the jobs rely on: a rolled-back Transacao leaves no rows, Atualizar with a
 * column name writes only that column, and LogIncluir writes nothing when its sixth constructor
 * argument is false. Each test starts with Apoio.Preparar, which empties the shared tables and
 * seeds the single aboutjetclass row. Results are read back through Apoio.Valor or Apoio.Contar on
 * a fresh connection, so only data that reached the database is seen.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// As regras em que os jobs se apoiam: transação, repositório e registro de log.
    /// </summary>
    public class DadosTestes
    {
        [Fact]
        public void Transacao_RollbackNaoDeixaNada()
        {
            Apoio.Preparar();
            using (var _Transacao = new Transacao())
            {
                _Transacao.Begin();
                using (var _Repositorio = new integracaoglobuscadastropfRepositorio(_Transacao.getContext()))
                {
                    _Repositorio.Adicionar(new integracaoglobuscadastropf { id = 50, grupo = 1, empresa = 1, cnpjcpfcodigo = "1", situacao = 1, dtinc = DateTime.Now });
                    _Repositorio.SaveAll();
                    // SaveAll has already written the row inside the open transaction, so the zero
                    // count afterwards comes from Rollback and not from a failed insert.
                    Assert.NotNull(_Repositorio.Find(50L));
                }
                _Transacao.Rollback();
            }
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM manutencao.integracaoglobuscadastropf"));
        }

        [Fact]
        public void Repositorio_AtualizarGravaSoAsColunasNomeadas()
        {
            Apoio.Preparar();
            using (var _Transacao = new Transacao())
            using (var _Repositorio = new aboutjetclassRepositorio(_Transacao.getContext()))
            {
                var _Sobre = _Repositorio.GetAll().First();
                _Sobre.intervaloverificaquerypendente = 9;
                _Sobre.lcpmanager_url = "alterada";
                // Both fields were changed, but only intervaloverificaquerypendente is named. The
                // test expects 9 to be stored, while lcpmanager_url keeps the value ending in
                // latromi/web/ that Apoio.Preparar seeded.
                _Repositorio.Atualizar(_Sobre, "intervaloverificaquerypendente");
                _Repositorio.SaveAll();
            }
            Assert.Equal(9, (int)Apoio.Valor("SELECT intervaloverificaquerypendente FROM public.aboutjetclass"));
            Assert.EndsWith("latromi/web/", (string)Apoio.Valor("SELECT lcpmanager_url FROM public.aboutjetclass"));
        }

        [Fact]
        public void LogIncluir_ChaveDesligadaNaoGravaLinha()
        {
            Apoio.Preparar();
            using (var _Transacao = new Transacao())
            {
                // The two loggers differ only in the sixth argument. With false, neither GravarLog
                // nor GravaLog adds a row, so string_agg must return just "ligado".
                var _Desligado = new LogIncluir(enuCodigoServico.TaltaRix, "Application", "TaltaRix", _Transacao.getContext(), false, false, true, true, false);
                var _Ligado = new LogIncluir(enuCodigoServico.TaltaRix, "Application", "TaltaRix", _Transacao.getContext(), false, true, true, true, false);
                _Desligado.GravarLog(enuTipoLog.Debug, "Teste", "desligado");
                _Desligado.GravaLog("SELECT 1");
                _Ligado.GravarLog(enuTipoLog.Debug, "Teste", "ligado");
            }
            Assert.Equal("ligado", Apoio.Valor("SELECT string_agg(mensagem, ',') FROM manutencao.logservico"));
        }
    }
}
