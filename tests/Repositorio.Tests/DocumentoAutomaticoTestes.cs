/*
 * Tests two document routines: the pass that turns a pending collection record into a boarding
 * schedule with a route, and ProcessarRecibo, which splits a receipt between its deliveries and
 * assigns note numbers. Each test empties the stub service and the tables it uses, seeds rows
 * through Gravar, runs one pass, and then checks the outcome. Results are read back through
 * Apoio.Valor and Apoio.Contar on separate connections, and the stub's GET endpoints show what the
 * service sent out. Unlike Apoio.Preparar, this setup seeds no aboutjetclass row.
 */
using System.Collections.Generic;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// GerarDocumentoAutomatico (programação de embarque a partir da coleta, pelo laço que o início liga) e
    /// ProcessamentoDocumentoEletronico.ProcessarRecibo (rateio do recibo e troca dos números provisórios).
    /// </summary>
    public class DocumentoAutomaticoTestes
    {
        #region Apoio
        private static void Preparar()
        {
            Apoio.Stub("_reset", "{}");
            // CASCADE makes PostgreSQL also empty any table whose foreign keys point at the listed
            // ones. manutencao.logservico is cleared as well, so every log count below starts from
            // zero.
            Apoio.Valor(@"TRUNCATE manutencao.gerardocumentoautomatico, manutencao.gerardocumentoautomatico_controleemissao, public.coleta,
                          public.programacaoembarque, public.rotograma, public.rotograma_parametro, public.recibo, public.notafiscalservico,
                          public.conhecimento, manutencao.logservico CASCADE");
        }

        /// <summary>
        /// Each entity is written and saved in its own Transacao, which is disposed before the
        /// routine under test runs. The routine therefore reads the row from the database.
        /// </summary>
        private static void Gravar<T>(T pEntidade) where T : class
        {
            using (var _Transacao = new Transacao())
            using (var _Repositorio = new RepositorioBase<T>(_Transacao.getContext()))
            {
                _Repositorio.Adicionar(pEntidade);
                _Repositorio.SaveAll();
            }
        }

        /// <summary>Registro pendente (sequência 10, usuário 7) da coleta 1/1/1/1/1/1/55; a coleta, quando pedida, com o veículo ABC1234.</summary>
        private static void PrepararColeta(bool pGravarColeta)
        {
            Preparar();
            // With false, the pending record names collection 55, which does not exist. The error
            // test relies on this.
            if (pGravarColeta)
                Gravar(new coleta
                {
                    grupo = 1, empresa = 1, filial = 1, unidade = 1, diferenciadornumero = 1, serie = 1, numero = 55, veiculo = "ABC1234",
                    remetente = "11111111000191", destinatario = "22222222000191", peso = 1200,
                    latitudeorigem = -23.55m, longitudeorigem = -46.63m, latitudedestino = -22.90m, longitudedestino = -47.06m
                });
            // gerarprogramacaoembarque starts at 1. The tests read this column afterwards to see
            // how the pass ended.
            Gravar(new gerardocumentoautomatico
            {
                sequencia = 10, tipodocumento = 1, grupo = 1, empresa = 1, filial = 1, unidade = 1, diferenciadornumero = 1, serie = 1, numero = 55,
                usuariocodigoemissor = 7, dtinc = System.DateTime.Now, gerarprogramacaoembarque = 1
            });
        }

        /// <summary>
        /// Runs exactly one pass of ExecutarProcedimentoGerarProgramacaoEmbarque, the same way in
        /// every test. bNonStop is set the same way Apoio.NovoTaltaRix sets it.
        /// </summary>
        private static void Passada()
        {
            var _Servico = new Services.GerarDocumentoAutomatico.GerarDocumentoAutomatico("Application", "GerarDocumentoAutomatico");
            _Servico.ParametroSistema.ProcessarGerarProgramacaoEmbarque = false;
            _Servico.bNonStop = true;
            _Servico.ExecutarProcedimentoGerarProgramacaoEmbarque();
        }

        /// <summary>Recibo 1/1/1/1/1/1/100 (usuário 5) em duas entregas, de R$ 100, com nota fiscal de serviço.</summary>
        private static recibo NovoRecibo(int? pNumeroNfse = null, System.DateTime? pCancelamento = null)
        {
            // A total of 100 over 2 deliveries is what makes the split test expect 50.00 on each
            // part. numeronfse and dtcancelamento are left null unless a test passes them.
            var _Recibo = new recibo
            {
                grupo = 1, empresa = 1, filial = 1, unidade = 1, diferenciadornumero = 1, serie = 1, numero = 100, codigousuario = 5, usuarioemissor = 5,
                quantidadeentregas = 2, valortotalprestacao = 100m, gerarnotafiscalservico = 1, numeronfse = pNumeroNfse, dtcancelamento = pCancelamento
            };
            Gravar(_Recibo);
            return _Recibo;
        }

        /// <summary>
        /// The logger is bound to its own Transacao, apart from the one given to ProcessarRecibo.
        /// The missing-note test expects the log rows to exist even though the receipt changes are
        /// undone.
        /// </summary>
        private static void ProcessarRecibo(recibo pRecibo)
        {
            using (var _TransacaoLog = new Transacao())
            using (var _Transacao = new Transacao())
            {
                var _Log = new LogIncluir(enuCodigoServico.GerarDocumentoAutomatico, "Application", "GerarDocumentoAutomatico", _TransacaoLog.getContext());
                new Services.ProcessamentoDocumentoEletronico.ProcessamentoDocumentoEletronico("Application", "GerarDocumentoAutomatico")
                    .ProcessarRecibo(1, 1, 1, 1, new List<recibo> { pRecibo }, _Transacao, _Log);
            }
        }
        #endregion Apoio

        [Fact]
        public void GerarProgramacaoEmbarque_ColetaViraProgramacaoComRotograma()
        {
            PrepararColeta(true);
            // The VALUES are positional, so they follow the table's column order. Both URLs point
            // at the stub: one at its route optimiser and one at its electronic fence endpoint.
            Apoio.Valor(string.Format(@"INSERT INTO public.rotograma_parametro VALUES (1, 1, 1, 1, '{0}roteirizacao/otimizar', '{0}cercaeletronica/cerca')", Apoio.UrlStubs));

            Passada();

            // Expects schedule number 1 for collection 55, with vehicle ABC1234 and route sequence
            // 1.
            Assert.Equal("1|ABC1234|1", Apoio.Valor("SELECT numero || '|' || veiculorotograma || '|' || sequenciarotograma FROM public.programacaoembarque WHERE numerocoleta = 55"));
            // entregas ordenadas pela roteirização e cerca registrada no serviço
            Assert.Equal("3|CE000001", Apoio.Valor("SELECT situacao || '|' || codigocercaeletronica FROM public.rotograma WHERE veiculo = 'ABC1234' AND distanciatotal > 0"));
            // Two route entries whose ordem equals item show that the order returned by routing
            // was applied.
            Assert.Equal(2, Apoio.Contar("SELECT 1 FROM public.rotograma_entrega WHERE ordem = item"));
            // A null body makes Apoio.Stub issue a GET, which returns the fences the stub has
            // recorded.
            Assert.Contains("\"veiculo\":\"ABC1234\"", Apoio.Stub("cercaeletronica/_cercas", null));
            // registro marcado e controle de emissão removido
            Assert.Equal((int)enuRotinaEmissaoAutomatica.GerarProgramacaoEmbarqueApartirColeta, Apoio.Valor("SELECT gerarprogramacaoembarque FROM manutencao.gerardocumentoautomatico WHERE sequencia = 10"));
            // After success, the emission control row for sequence 10 is removed.
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM manutencao.gerardocumentoautomatico_controleemissao"));
        }

        /// <summary>
        /// With no collection row, no schedule is created and the flag stays at 1. Exactly one log
        /// row names the routine and the missing collection key. The control row counts one
        /// emission attempt, so qtdtentativaemissao is 1.
        /// </summary>
        [Fact]
        public void GerarProgramacaoEmbarque_ErroDaFuncaoLogadoSemProgramacao()
        {
            PrepararColeta(false);

            Passada();

            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.programacaoembarque"));
            Assert.Equal(1, Apoio.Valor("SELECT gerarprogramacaoembarque FROM manutencao.gerardocumentoautomatico WHERE sequencia = 10"));
            Assert.Equal(1, Apoio.Contar(@"SELECT 1 FROM manutencao.logservico WHERE rotina LIKE '%.GerarProgramacaoEmbarqueApartirColeta'
                                           AND tipolog = 11 AND mensagem LIKE '%Coleta 1/1/1/1/1/1/55 não encontrada.'"));
            Assert.Equal(1, Apoio.Valor("SELECT qtdtentativaemissao FROM manutencao.gerardocumentoautomatico_controleemissao WHERE sequencia = 10"));
        }

        /// <summary>
        /// The routing URL points to a path the stub does not serve, so the call returns 404. The
        /// test expects that error to be logged while the flow goes on: no entry gets an ordem, the
        /// fence code CE000001 is still stored, and the flag becomes 2.
        /// </summary>
        [Fact]
        public void GerarProgramacaoEmbarque_FalhaDaRoteirizacaoLogadaECercaEnviada()
        {
            PrepararColeta(true);
            Apoio.Valor(string.Format(@"INSERT INTO public.rotograma_parametro VALUES (1, 1, 1, 1, '{0}roteirizacao/inexistente', '{0}cercaeletronica/cerca')", Apoio.UrlStubs));

            Passada();

            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE tipolog = 11 AND mensagem LIKE 'Processo Abortado! Erro: 404%'"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.rotograma_entrega WHERE ordem IS NOT NULL"));
            Assert.Equal("CE000001", Apoio.Valor("SELECT codigocercaeletronica FROM public.rotograma"));
            Assert.Equal(2, Apoio.Valor("SELECT gerarprogramacaoembarque FROM manutencao.gerardocumentoautomatico WHERE sequencia = 10"));
        }

        /// <summary>
        /// The receipt is split in two. Number 100 keeps one half and the new number 101 takes the
        /// other, at 50.00 each. The parts get NFS-e numbers 1 and 2, and 101 records 100 as its
        /// origin.
        /// </summary>
        [Fact]
        public void ProcessarRecibo_RateiaERenumeraDocumentos()
        {
            Preparar();
            var _Recibo = NovoRecibo();

            ProcessarRecibo(_Recibo);

            // a segunda entrega virou o recibo 101; cada parte com a sua nota, numeradas 1 e 2
            Assert.Equal("100|50.00|1;101|50.00|2", Apoio.Valor(@"SELECT string_agg(numero || '|' || valortotalprestacao || '|' || numeronfse, ';' ORDER BY numero)
                                                                   FROM public.recibo"));
            Assert.Equal(100, Apoio.Valor("SELECT numeroreciboorigem FROM public.recibo WHERE numero = 101"));
            Assert.Equal(2, Apoio.Contar("SELECT 1 FROM public.notafiscalservico WHERE numero IN (1, 2)"));
        }

        /// <summary>
        /// A receipt with a cancellation date is not split, keeps its 2 deliveries and gets no
        /// note. One log row carries the cancellation message, has no seq_gerardocumentoautomatico
        /// and names the ProcessarNotaFiscalServico routine.
        /// </summary>
        [Fact]
        public void ProcessarRecibo_ErroDaFuncaoLogadoSemAlterar()
        {
            Preparar();
            var _Recibo = NovoRecibo(null, System.DateTime.Today);

            ProcessarRecibo(_Recibo);

            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.recibo WHERE quantidadeentregas = 2"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.notafiscalservico"));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE tipolog = 2 AND mensagem = 'Recibo cancelado não pode ser rateado.' AND seq_gerardocumentoautomatico IS NULL AND rotina LIKE '%.ProcessarNotaFiscalServico'"));
        }

        /// <summary>
        /// Because the note cannot be found, the split is undone: a single receipt 100 with 2
        /// deliveries remains and no note exists. Two matching log rows are expected, since the
        /// logger's transaction is separate from the one rolled back.
        /// </summary>
        [Fact]
        public void ProcessarRecibo_DocumentoAusenteDesfazORateio()
        {
            Preparar();
            // o recibo indica uma nota de número provisório que não existe
            var _Recibo = NovoRecibo(-99);

            ProcessarRecibo(_Recibo);

            Assert.Equal("100|2", Apoio.Valor("SELECT string_agg(numero || '|' || quantidadeentregas, ';') FROM public.recibo"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.notafiscalservico"));
            // o aviso e o log da emissão automática
            Assert.Equal(2, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE tipolog = 2 AND tipodocumento = 10 AND mensagem = 'Não foi possível localizar a nota fiscal serviço.'"));
        }
    }
}
