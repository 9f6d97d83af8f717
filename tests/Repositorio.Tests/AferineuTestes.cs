using System;
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.Entidades.IxlaNorWS.IntegracaoPneu;
using Xunit;
using AferineuServico = Repositorio.Services.IxlaNorWS.IntegracaoPneu.Aferineu.Aferineu;

namespace Repositorio.Tests
{
    /// <summary>
    /// A integração de pneus Aferineu contra o stand-in stubs/AferineuApi.cs: cada operação como chamada de biblioteca.
    /// </summary>
    public class AferineuTestes
    {
        private const string Chave = "chave-do-integrador-aferineu-0123";

        #region Preparação
        /// <summary>Zera as tabelas da integração e o stand-in; grava a integração 1, a sua URL, a configuração 1 e os cadastros locais.</summary>
        private static void Preparar(string pChaveNoServico = Chave)
        {
            Apoio.Stub("_reset", "{}");
            // Registers partner P1 with pChaveNoServico, while the database always gets Chave, so
            // passing another key makes the service refuse the token.
            Apoio.Stub("aferineu/_parceiros", "{\"partner\":\"P1\",\"chave\":\"" + pChaveNoServico + "\"}");
            // One car type, external id 10, with three tire positions; position 3 is described as
            // Estepe, and BuscarDadosAuxiliares is expected to store it with no axle and estepe =
            // 2.
            Apoio.Stub("aferineu/_catalogos", @"{""carTypes"":[{""eid"":""10"",""description"":""Toco"",""traccion"":""4x2"",""total_tires"":3,
                ""car_type_tires"":[{""position"":1,""description"":""1º Eixo Esquerdo""},{""position"":2,""description"":""1º Eixo Direito""},{""position"":3,""description"":""Estepe""}]}],
                ""tireDiscardReasons"":[{""eid"":""1"",""description"":""Desgaste""},{""eid"":""2"",""description"":""Corte""}],
                ""tireTransferReasons"":[{""eid"":""1"",""description"":""Sincronização""}]}");
            // Also truncates the local cadastros and manutencao.logservico, so counts such as the
            // integracaopneu_retornows rows start from zero in every test.
            Apoio.Valor(@"TRUNCATE public.integracaopneu, public.integracaopneu_urlwebservice, public.integracaopneu_configuracao, public.integracaopneu_afericoes,
                    public.integracaopneu_filial, public.integracaopneu_marcapneu, public.integracaopneu_modelopneu, public.integracaopneu_motivodescartarpneu,
                    public.integracaopneu_motivotrocapneu, public.integracaopneu_retornows, public.integracaopneu_tipoveiculo, public.integracaopneu_tipoveiculopneu,
                    public.tipoveiculo_integracaopneu, public.filial_integracaopneu, public.marcapneu, public.marcapneu_integracaopneu, public.modelopneu,
                    public.modelopneu_integracaopneu, public.pneu, public.pneu_integracaopneu, public.veiculo, public.veiculo_integracaopneu, public.filial,
                    manutencao.logservico");
            // Seeds integration 1 with the key and partner P1, and a URL made of Apoio.UrlStubs
            // plus "aferineu". Config 1 has all three integrarautomaticamente flags at 2, and a
            // test that sets the tire flag to 1 expects an error. Vehicle type TOC maps to
            // external 10, matching the catalog. P001 and P002 sit on axle 1 at positions 1 and 2,
            // and P003 has a NULL axle.
            Apoio.Valor(string.Format(@"
                INSERT INTO public.integracaopneu (id, descricao, ativoinativo, dtinc, tokenintegrador, idintegrador) VALUES (1, 'Aferineu', 1, now(), '{0}', 'P1');
                INSERT INTO public.integracaopneu_urlwebservice (id, idintegracaopneu, urlproducao, dtinc) VALUES (1, 1, '{1}aferineu', now());
                INSERT INTO public.integracaopneu_configuracao (id, grupo, empresa, idintegracaopneu, tiposervidorintegracao, usuarioacesso, dtinc,
                    integrarautomaticamentefilial, integrarautomaticamentepneu, integrarautomaticamentemarcamodelopneu) VALUES (1, 1, 1, 1, 1, 'cliente-1', now(), 2, 2, 2);
                INSERT INTO public.filial (grupo, empresa, codigo, apelido, matriz) VALUES (1, 1, 1, 'MATRIZ', 1);
                INSERT INTO public.marcapneu (codigo, descricao) VALUES ('MIC', 'MICHELIN');
                INSERT INTO public.modelopneu (codigo, marcapneu) VALUES ('XZE', 'MIC');
                INSERT INTO public.veiculo (placa, tipoveiculo, marcacaorodadasistema, numerofrota) VALUES ('ABC1234', 'TOC', 1000, 'F10');
                INSERT INTO public.tipoveiculo_integracaopneu (id, idintegpneucfg, codigotipoveiculo, codigoexterno, dtinc) VALUES (1, 1, 'TOC', '10', now());
                INSERT INTO public.pneu (grupo, empresa, numerofogo, filial, modelopneu, medidapneu, situacaopneu, estadopneu, empresalocado, filiallocado, unidadelocado, dot, veiculo, numeroeixo, posicao)
                    VALUES (1, 1, 'P001', 1, 'XZE', '295/80R22.5', 1, 1, 1, 1, 1, '2319', 'ABC1234', 1, 1), (1, 1, 'P002', 1, 'XZE', '295/80R22.5', 1, 1, 1, 1, 1, '2319', 'ABC1234', 1, 2),
                           (1, 1, 'P003', 1, 'XZE', '295/80R22.5', 1, 1, 1, 1, 1, '2319', 'ABC1234', NULL, 1);", Chave, Apoio.UrlStubs));
        }

        /// <summary>Executa pCorpo com um Aferineu criado como a biblioteca pede: transação, log, eventos e a linha de integracaopneu_configuracao.</summary>
        private static T Executar<T>(Func<AferineuServico, Transacao, T> pCorpo)
        {
            // Each call gets its own Transacao and log, which are disposed together with the
            // repository after pCorpo returns; only the return value leaves this method.
            using (var _Transacao = new Transacao())
            {
                var _Log = new Services.Maintenance.LogIncluir(Services.Maintenance.Enums.enuCodigoServico.IxlaNorWS, "Application", "Aferineu", _Transacao.getContext());
                using (var _Repositorio = new DAL.Repositorios.integracaopneu_configuracaoRepositorio(_Transacao.getContext()))
                {
                    // Needs the configuration row with id 1 that Preparar inserts; on an empty
                    // table, First throws instead of returning.
                    var _Aferineu = new AferineuServico(_Transacao, _Log, "Application", "Aferineu", _Repositorio.Get(x => x.id == 1).First());
                    return pCorpo(_Aferineu, _Transacao);
                }
            }
        }

        private static retEnviarVeiculo EnviarVeiculo() =>
            Executar((a, t) => a.EnviarVeiculo(t, new envEnviarVeiculo { placa = "ABC1234" }));

        /// <summary>Falha com a mensagem da operação quando ela retorna erro.</summary>
        private static void Ok<T>(T pRetorno)
        {
            // Reads erro and mensagem by reflection, so any return type with those two properties
            // works; a type without them makes GetProperty return null, and the call throws.
            Assert.False((bool)typeof(T).GetProperty("erro").GetValue(pRetorno), (string)typeof(T).GetProperty("mensagem").GetValue(pRetorno));
        }

        private static string Estado() => Apoio.Stub("aferineu/_estado", null);

        /// <summary>
        /// Joins every codigoexterno recorded for the fire number with commas, so a second mapping
        /// row would appear as a list; with no rows, string_agg yields NULL.
        /// </summary>
        private static string PosicaoNoServico(string pNumeroFogo) =>
            (string)Apoio.Valor("SELECT string_agg(codigoexterno, ',') FROM public.pneu_integracaopneu WHERE numerofogo = '" + pNumeroFogo + "'");
        #endregion Preparação

        #region Operações
        [Fact]
        public void BuscarDadosAuxiliares_GravaCatalogosDoServico()
        {
            Preparar();
            Ok(Executar((a, t) => a.EnviarModeloPneu(t, new envEnviarModeloPneu(1, "XZE"))));
            Ok(Executar((a, t) => a.EnviarFilial(t, new envEnviarFilial(1, 1, 1, 1))));

            var _Retorno = Executar((a, t) => a.BuscarDadosAuxiliares(t));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Equal("10|Toco|4x2|3", Apoio.Valor("SELECT codigoexterno || '|' || descricao || '|' || tracao || '|' || totalpneu FROM public.integracaopneu_tipoveiculo"));
            // Traced from the seeded catalog: positions 1 and 2 get axle 1, axle positions 1 and 2
            // and estepe 1; position 3, the Estepe, gets an empty axle, axle position 1 and estepe
            // 2.
            Assert.Equal("1:1:1:1,2:1:2:1,3::1:2", Apoio.Valor("SELECT string_agg(posicao || ':' || coalesce(eixo::text, '') || ':' || posicaoeixo || ':' || estepe, ',' ORDER BY posicao) FROM public.integracaopneu_tipoveiculopneu"));
            Assert.Equal(2, Apoio.Contar("SELECT 1 FROM public.integracaopneu_motivodescartarpneu"));
            Assert.Equal("Sincronização", Apoio.Valor("SELECT descricao FROM public.integracaopneu_motivotrocapneu WHERE codigoexterno = '1'"));
            Assert.Equal("1-1-1|MATRIZ", Apoio.Valor("SELECT codigoexterno || '|' || descricao FROM public.integracaopneu_filial"));
            Assert.Equal("MICHELIN", Apoio.Valor("SELECT codigoexterno FROM public.integracaopneu_marcapneu"));
            Assert.Equal("XZE|MICHELIN", Apoio.Valor("SELECT codigoexterno || '|' || codigoexternomarcapneu FROM public.integracaopneu_modelopneu"));
        }

        [Fact]
        public void EnviarFilial_ServicoGuardaERegistraCodigo()
        {
            Preparar();

            var _Retorno = Executar((a, t) => a.EnviarFilial(t, new envEnviarFilial(1, 1, 1, 1)));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            // The filial's external code is grupo-empresa-filial, here 1-1-1.
            Assert.Equal("1-1-1", Apoio.Valor("SELECT codigoexterno FROM public.filial_integracaopneu WHERE grupo = 1 AND empresa = 1 AND filial = 1"));
            Assert.Contains("\"eid\":\"1-1-1\",\"name\":\"MATRIZ\"", Estado());
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.integracaopneu_retornows WHERE operacao = 1 AND enviows LIKE '%MATRIZ%'"));
            // The call must have obtained a token and stored it with a validity that ends after
            // now().
            Assert.NotNull(Apoio.Valor("SELECT tokengerado FROM public.integracaopneu_configuracao WHERE id = 1 AND dtvalidadetokengerado > now()"));
        }

        [Fact]
        public void EnviarMarcaPneu_ServicoGuardaERegistraCodigo()
        {
            Preparar();

            var _Retorno = Executar((a, t) => a.EnviarMarcaPneu(t, new envEnviarMarcaPneu(1, "MIC")));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            // The brand's external code is its description MICHELIN, not the local code MIC.
            Assert.Equal("MICHELIN", Apoio.Valor("SELECT codigoexterno FROM public.marcapneu_integracaopneu WHERE codigomarcapneu = 'MIC'"));
            Assert.Contains("\"eid\":\"MICHELIN\",\"name\":\"MICHELIN\"", Estado());
        }

        [Fact]
        public void EnviarModeloPneu_EnviaAMarcaEOModelo()
        {
            Preparar();

            var _Retorno = Executar((a, t) => a.EnviarModeloPneu(t, new envEnviarModeloPneu(1, "XZE")));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Equal("XZE", Apoio.Valor("SELECT codigoexterno FROM public.modelopneu_integracaopneu WHERE codigomodelopneu = 'XZE'"));
            // Sending a model also registers its brand, hence exactly one brand mapping row.
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.marcapneu_integracaopneu"));
            Assert.Contains("\"eid\":\"XZE\",\"name\":\"XZE\",\"brand\":\"MICHELIN\"", Estado());
        }

        [Fact]
        public void EnviarPneu_EnviaFilialModeloEPneu()
        {
            Preparar();

            var _Retorno = Executar((a, t) => a.EnviarPneu(t, new envEnviarPneu(1, 1, 1, "P001")));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            // The tire's external code is grupo-empresa-fire number, 1-1-P001.
            Assert.Equal("1-1-P001", PosicaoNoServico("P001"));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.filial_integracaopneu"));
            Assert.Contains("\"eid\":\"1-1-P001\",\"number\":\"P001\",\"organization\":\"1-1-1\",\"model\":\"XZE\",\"status\":\"2\"", Estado());
            // Sending a tire also sends its filial, brand and model, so four distinct operacao
            // values are logged.
            Assert.Equal(4, Apoio.Contar("SELECT DISTINCT operacao FROM public.integracaopneu_retornows"));
        }

        [Fact]
        public void EnviarVeiculo_ServicoGuardaERegistraCodigo()
        {
            Preparar();

            var _Retorno = EnviarVeiculo();

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Equal("ABC1234", Apoio.Valor("SELECT codigoexterno FROM public.veiculo_integracaopneu WHERE placa = 'ABC1234' AND idintegpneucfg = 1"));
            // The prefix comes from numerofrota F10 and the kilometer from marcacaorodadasistema
            // 1000.
            Assert.Contains("\"plate\":\"ABC1234\",\"prefix\":\"F10\",\"kilometer\":\"1000\"", Estado());
        }

        [Fact]
        public void SincronizarPneu_IncluiTrocaERemovePneusDoVeiculo()
        {
            Preparar();
            // BuscarDadosAuxiliares loads the positions of car type 10, which the sync uses to
            // place the tires, and the vehicle must exist before the sync.
            Ok(Executar((a, t) => a.BuscarDadosAuxiliares(t)));
            Ok(EnviarVeiculo());

            // inclusão: os três pneus vão para as posições da Aferineu
            var _Retorno = Executar((a, t) => a.SincronizarPneu(t, "ABC1234"));
            Assert.False(_Retorno.erro, _Retorno.mensagem);
            // P001 on axle 1, position 1 goes to service position 1, and the spare P003 (NULL
            // axle) goes to position 3.
            Assert.Contains("\"eid\":\"1-1-P001\",\"number\":\"P001\",\"organization\":\"1-1-1\",\"model\":\"XZE\",\"status\":\"2\",\"dot\":\"2319\",\"car\":\"ABC1234\",\"position\":1", Estado());
            Assert.Contains("\"car\":\"ABC1234\",\"position\":3", Estado());

            // troca: P001 e P002 trocados no veículo local
            Apoio.Valor("UPDATE public.pneu SET posicao = 3 - posicao WHERE numeroeixo = 1");
            _Retorno = Executar((a, t) => a.SincronizarPneu(t, "ABC1234"));
            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Contains("\"number\":\"P001\",\"organization\":\"1-1-1\",\"model\":\"XZE\",\"status\":\"2\",\"dot\":\"2319\",\"car\":\"ABC1234\",\"position\":2", Estado());
            // After the swap, exactly one retornows row has operacao 8.
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.integracaopneu_retornows WHERE operacao = 8"));

            // remoção: o estepe saiu do veículo local
            Apoio.Valor("UPDATE public.pneu SET veiculo = NULL WHERE numerofogo = 'P003'");
            _Retorno = Executar((a, t) => a.SincronizarPneu(t, "ABC1234"));
            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Contains("\"number\":\"P003\",\"organization\":\"1-1-1\",\"model\":\"XZE\",\"status\":\"2\",\"dot\":\"2319\",\"car\":null,\"position\":null", Estado());
        }

        [Fact]
        public void AdicionarPneuVeiculo_PneuFicaNaPosicao()
        {
            Preparar();
            Ok(EnviarVeiculo());

            var _Retorno = Executar((a, t) => a.AdicionarPneuVeiculo(t, 2, 1, "P001", "ABC1234"));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Contains("\"car\":\"ABC1234\",\"position\":2", Estado());
            Assert.Equal("ABC1234-1-1-P001", Apoio.Valor("SELECT complemento FROM public.integracaopneu_retornows WHERE operacao = 6"));
        }

        [Fact]
        public void RemoverPneuVeiculo_PneuSaiDoVeiculo()
        {
            Preparar();
            Ok(EnviarVeiculo());
            Ok(Executar((a, t) => a.AdicionarPneuVeiculo(t, 1, 1, "P001", "ABC1234")));

            // After P001 was added at position 1, its removal must leave car and position null,
            // and exactly one operacao 7 row must be logged.
            var _Retorno = Executar((a, t) => a.RemoverPneuVeiculo(t, 1, "P001", null, "ABC1234"));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Contains("\"car\":null,\"position\":null", Estado());
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.integracaopneu_retornows WHERE operacao = 7"));
        }

        [Fact]
        public void TrocarPneuVeiculo_PneusTrocamDePosicao()
        {
            Preparar();
            Ok(EnviarVeiculo());
            Ok(Executar((a, t) => a.AdicionarPneuVeiculo(t, 1, 1, "P001", "ABC1234")));
            Ok(Executar((a, t) => a.AdicionarPneuVeiculo(t, 2, 1, "P002", "ABC1234")));

            // P001 and P002, added at positions 1 and 2, must end up swapped.
            var _Retorno = Executar((a, t) => a.TrocarPneuVeiculo(t, 1, "P001", null, "P002", null, "ABC1234"));

            Assert.False(_Retorno.erro, _Retorno.mensagem);
            Assert.Contains("\"number\":\"P001\",\"organization\":\"1-1-1\",\"model\":\"XZE\",\"status\":\"2\",\"dot\":\"2319\",\"car\":\"ABC1234\",\"position\":2", Estado());
            Assert.Contains("\"number\":\"P002\",\"organization\":\"1-1-1\",\"model\":\"XZE\",\"status\":\"2\",\"dot\":\"2319\",\"car\":\"ABC1234\",\"position\":1", Estado());
        }

        [Fact]
        public void ImportarAfericoes_GravaAsMedicoesDoPeriodo()
        {
            Preparar();
            Ok(EnviarVeiculo());
            Ok(Executar((a, t) => a.AdicionarPneuVeiculo(t, 1, 1, "P001", "ABC1234")));
            // A UTC time one hour ago, sent with a Z suffix, stays inside the local window of now
            // ±1 day for any time zone offset.
            string _Quando = DateTime.UtcNow.AddHours(-1).ToString("yyyy-MM-ddTHH:mm:ss");
            Apoio.Stub("aferineu/_collects", "{\"tire\":\"1-1-P001\",\"lib\":110.5,\"calibragem\":115,\"sulcoone\":12.1,\"sulcotwo\":11.9,\"created_at\":\"" + _Quando + "Z\",\"user\":\"joao\"}");
            // This second collect, dated 2020, lies outside the requested period and must not be
            // imported.
            Apoio.Stub("aferineu/_collects", "{\"tire\":\"1-1-P001\",\"lib\":90,\"created_at\":\"2020-01-01T10:00:00Z\"}");

            Executar((a, t) => a.ImportarAfericoes(t, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1)));

            // C1 is the identifier the test expects for the first collect. Position 1 comes from
            // the AdicionarPneuVeiculo call, and the user and measures come from the collect.
            Assert.Equal("C1|1-1-P001|P001|1|ABC1234|joao|110.5|115|12.1|11.9",
                Apoio.Valor(@"SELECT identificadorafericao || '|' || codigoexternopneu || '|' || numerofogo || '|' || posicaopneu || '|' || placa || '|' || nomeusuario
                              || '|' || pressaopneu || '|' || calibragem || '|' || sulco01 || '|' || sulco02 FROM public.integracaopneu_afericoes"));
        }
        #endregion Operações

        #region Erros
        [Fact]
        public void SemUrl_OperacaoAbortaSemChamarOServico()
        {
            Preparar();
            // Without a URL row, the operation must fail before any HTTP call, so no filial
            // mapping is written.
            Apoio.Valor("DELETE FROM public.integracaopneu_urlwebservice");

            var _Retorno = Executar((a, t) => a.EnviarFilial(t, new envEnviarFilial(1, 1, 1, 1)));

            Assert.True(_Retorno.erro);
            Assert.Contains("Url do WebService não definida", _Retorno.mensagem);
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.filial_integracaopneu"));
        }

        [Fact]
        public void TokenRecusado_ErroComARespostaDoServico()
        {
            Preparar("outra-chave-do-integrador-aferineu");

            var _Retorno = Executar((a, t) => a.EnviarFilial(t, new envEnviarFilial(1, 1, 1, 1)));

            Assert.True(_Retorno.erro);
            Assert.Contains("Assinatura do token", _Retorno.mensagem);
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.filial_integracaopneu"));
            // The refused response is still logged in integracaopneu_retornows under operacao 1.
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.integracaopneu_retornows WHERE operacao = 1 AND retornows LIKE '%Assinatura%'"));
        }

        [Fact]
        public void ServicoRespondeErro_VeiculoNaoERegistrado()
        {
            Preparar();
            Apoio.Valor("UPDATE public.tipoveiculo_integracaopneu SET codigoexterno = '99'");

            var _Retorno = EnviarVeiculo();

            Assert.True(_Retorno.erro);
            // The fragment avoids the accented letters of the full message.
            Assert.Contains("culo 99 n", _Retorno.mensagem);
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.veiculo_integracaopneu"));
        }

        [Fact]
        public void SemTokenDoIntegrador_AbortaAntesDoServico()
        {
            Preparar();
            // With no integrator token, the operation must stop before calling anything, so no
            // retornows row exists.
            Apoio.Valor("UPDATE public.integracaopneu SET tokenintegrador = NULL");

            var _Retorno = Executar((a, t) => a.EnviarMarcaPneu(t, new envEnviarMarcaPneu(1, "MIC")));

            Assert.True(_Retorno.erro);
            Assert.Contains("Token do integrador não definido", _Retorno.mensagem);
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.integracaopneu_retornows"));
        }

        [Fact]
        public void IntegracaoAutomaticaDesligada_PneuNaoMapeadoDaErro()
        {
            Preparar();
            // With the tire flag at 1, the unmapped filial and model of P001 are not sent
            // automatically; the call fails, and no service call is logged.
            Apoio.Valor("UPDATE public.integracaopneu_configuracao SET integrarautomaticamentepneu = 1");

            var _Retorno = Executar((a, t) => a.EnviarPneu(t, new envEnviarPneu(1, 1, 1, "P001")));

            Assert.True(_Retorno.erro);
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.integracaopneu_retornows"));
        }
        #endregion Erros
    }
}
