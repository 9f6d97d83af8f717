/*
 * Tests the IxlaNorWS fuel import for integration 10. Preparar seeds the installation, the
 * integration, its URL and import 5, and stubs three TicketLog transactions: two from three hours
 * ago and one from five days ago. ExecutarImportacao is exercised on its refusal paths: a refused
 * license, an unknown import id and a missing URL. TicketLog.ImportarAbastecimento is called
 * directly inside a Transacao to check which transactions are stored and how a service error is
 * reported.
 */
using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.IxlaNorWS.IntegracaoAbastecimento;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// IxlaNorWS: importação de abastecimentos da Ticket Log (IntegracaoAbastecimento e TicketLog).
    /// </summary>
    public class TicketLogTestes
    {
        /// <summary>Instalação registrada no TelnetoIntegra, integração Ticket Log 10 (cliente 123), sua URL e a importação 5.</summary>
        private static void Preparar()
        {
            Apoio.Preparar();
            Apoio.Valor("UPDATE public.aboutjetclass SET idclientepraxiointegra = 1");
            // Empties the tables these tests fill, so rows from earlier runs cannot change the
            // counts.
            Apoio.Valor(@"TRUNCATE public.ediimportacao, integracao.cadastrointegracao, integracao.url, integracao.abastecimento_ticketlog");
            // Integration 10 has tipointegracao 37, ambiente 1, client code 123 and token
            // token-ticketlog. The stubbed response repeats that client code and token, and the
            // test that changes the token expects an error.
            Apoio.Valor(@"INSERT INTO integracao.cadastrointegracao (id, dtinc, ativoinativo, grupo, empresa, token, tipointegracao, ambiente,
                    codigotransportadora, abastecimentotipoproduto, processo, ftptipo, ftptipoconexao, ftphabilitarssl, ftpmodocriptografia,
                    tipoenvioposicaoveiculo, wsoauth2granttype, wstipoautenticacao)
                    VALUES (10, now(), 1, 1, 1, 'token-ticketlog', 37, 1, '123', 0, 0, 0, 0, 0, 0, 0, 0, 0)");
            // The URL row points at Apoio.UrlStubs plus ticketlog for integration 10 in ambiente
            // 1. The missing-URL test truncates it.
            Apoio.Valor(string.Format("INSERT INTO integracao.url (id, tipo, ambiente, idcadastrointegracao, url) VALUES (1, 1, 1, 10, '{0}ticketlog')", Apoio.UrlStubs));
            Apoio.Valor("INSERT INTO public.ediimportacao (id, idcadastrointegracao) VALUES (5, 10)");
            // One timestamp three hours back and one five days back, in the format dataTransacao
            // uses. A one-day period keeps the first two transactions and leaves out OLD1A11.
            string _Ontem = DateTime.Now.AddHours(-3).ToString("yyyy-MM-ddTHH:mm:ss");
            string _Antiga = DateTime.Now.AddDays(-5).ToString("yyyy-MM-ddTHH:mm:ss");
            Apoio.Stub("ticketlog/_transacoes", "{\"codigoCliente\":123,\"token\":\"token-ticketlog\",\"transacoes\":["
                + "{\"placa\":\"ABC1D23\",\"dataTransacao\":\"" + _Ontem + "\",\"litros\":50.5,\"valorLitro\":6.1,\"valorTransacao\":308.05},"
                + "{\"placa\":\"XYZ9A87\",\"dataTransacao\":\"" + _Ontem + "\",\"litros\":100,\"valorLitro\":5.9,\"valorTransacao\":590},"
                + "{\"placa\":\"OLD1A11\",\"dataTransacao\":\"" + _Antiga + "\",\"litros\":10,\"valorLitro\":6,\"valorTransacao\":60}]}");
        }

        /// <summary>
        /// Loads integration 10 through a short-lived Transacao and cadastrointegracaoRepositorio.
        /// First throws if the row is missing.
        /// </summary>
        private static cadastrointegracao Integracao()
        {
            using (var _Transacao = new Transacao())
            using (var _Repositorio = new DAL.Repositorios.cadastrointegracaoRepositorio(_Transacao.getContext()))
                return _Repositorio.Get(x => x.id == 10).First();
        }

        [Fact]
        public void ExecutarImportacao_RecusadaPelaLicenca()
        {
            Preparar();

            // The license check refuses the token, so the import stops before any search.
            var _Retorno = new IntegracaoAbastecimento(null, "Application", "IxlaNorWS").ExecutarImportacao(5);

            Assert.True(_Retorno.erro);
            Assert.Contains("Token não autorizado.", _Retorno.mensagem);
            // The license request asked for token validation, the TicketLog search count stays 0
            // and no fuel row is written.
            Assert.Contains("\"validartoken\":1", Apoio.Stub("telnetointegra/_licencas", null));
            Assert.Contains("\"pesquisas\":0", Apoio.Stub("ticketlog/_pesquisas", null));
            Assert.Equal(0L, Apoio.Contar("SELECT 1 FROM integracao.abastecimento_ticketlog"));
        }

        [Fact]
        public void ImportarAbastecimento_GravaAsTransacoesDoPeriodo()
        {
            Preparar();

            using (var _Transacao = new Transacao())
            {
                // The period covers only the last day, so of the three stubbed transactions only
                // the two from three hours ago fall inside it.
                var _Retorno = new TicketLog(_Transacao).ImportarAbastecimento(_Transacao, Integracao(), Apoio.UrlStubs + "ticketlog/", DateTime.Now.AddDays(-1), DateTime.Now);
                Assert.False(_Retorno.erro, _Retorno.mensagem);
            }

            // string_agg ordered by placa yields ABC1D23,XYZ9A87, so OLD1A11 is absent. The value
            // 308.05 is stored exactly as sent.
            Assert.Equal("ABC1D23,XYZ9A87", Apoio.Valor("SELECT string_agg(placa, ',' ORDER BY placa) FROM integracao.abastecimento_ticketlog"));
            Assert.Equal(308.05m, Apoio.Valor("SELECT valortransacao FROM integracao.abastecimento_ticketlog WHERE placa = 'ABC1D23'"));
        }

        [Fact]
        public void ExecutarImportacao_SemImportacaoOuSemUrl()
        {
            Preparar();
            var _Integracao = new IntegracaoAbastecimento(null, "Application", "IxlaNorWS");

            // An unknown import id returns a message that names the id.
            Assert.Contains("Não foi possível localizar uma importação com o ID 999.", _Integracao.ExecutarImportacao(999).mensagem);

            // With the URL rows gone, import 5 fails on the URL lookup. Its license request goes
            // out with validartoken 0, unlike the refused case, which sent 1.
            Apoio.Valor("TRUNCATE integracao.url");
            var _Retorno = _Integracao.ExecutarImportacao(5);
            Assert.True(_Retorno.erro);
            Assert.Contains("Não foi possível deternimar a URL do WS.", _Retorno.mensagem);
            Assert.Contains("\"validartoken\":0", Apoio.Stub("telnetointegra/_licencas", null));
        }

        [Fact]
        public void ImportarAbastecimento_ServicoRespondeErro()
        {
            Preparar();
            // A token that differs from the stubbed token-ticketlog makes the search call fail.
            Apoio.Valor("UPDATE integracao.cadastrointegracao SET token = 'outro-token'");

            using (var _Transacao = new Transacao())
            {
                var _Retorno = new TicketLog(_Transacao).ImportarAbastecimento(_Transacao, Integracao(), Apoio.UrlStubs + "ticketlog/", DateTime.Now.AddDays(-1), DateTime.Now);
                Assert.True(_Retorno.erro);
                Assert.Contains("Não foi possível consumir o Web Service search", _Retorno.mensagem);
            }
            // A failed search leaves the fuel table empty.
            Assert.Equal(0L, Apoio.Contar("SELECT 1 FROM integracao.abastecimento_ticketlog"));
        }
    }
}
