/*
 * Drives the service built by NovoServico through its worker entry points and checks the rows, log
 * entries and recorded requests each one leaves behind. Every test calls Preparar first: it resets
 * shared state through Apoio.Preparar, empties the integration and document tables, and inserts
 * branch 1/1/1 with the Cnpj constant. Documento registers documents under a MultiCTe service
 * path, and Integracao inserts the single configuration row whose token, version and date switches
 * decide what ThreadImportacaoMULTICTE fetches. Most tests call one thread or processing method
 * directly and synchronously; the CYVELOR test starts the whole service, polls for the result and
 * then stops it.
 */
using System;
using System.Threading;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Os laços do IDEEService (DrareTro.ConsultarImportarDocumento) como o início os cria: envio ao IntechLog,
    /// pedidos e coletas do CYVELOR, importação dos XML de terceiros pela MultiCTe.
    /// </summary>
    public class DrareTroTestes
    {
        /// <summary>
        /// Inserted as the branch CNPJ and written as the emitter CNPJ in every generated XML, so
        /// the imported documents match branch 1; the assertion on cnpjcpfcodigoemissor relies on
        /// this.
        /// </summary>
        private const string Cnpj = "11222333000181";
        /// <summary>
        /// Tests keep the first 40 characters and replace the last four to get distinct keys, e.g.
        /// i = 11 gives a key ending in "0011" through i.ToString("D4").
        /// </summary>
        private const string ChaveCTe = "35201211222333000181570010000000011000000010";
        private const string ChaveMDFe = "35201211222333000181580010000000051000000050";

        /// <summary>
        /// Each test gets a fresh instance built with the same application and service names that
        /// NovoLog uses, so log rows land under the same service.
        /// </summary>
        private static Services.DrareTro.ConsultarImportarDocumento NovoServico()
        {
            var _Servico = new Services.DrareTro.ConsultarImportarDocumento("Application", "IDEEService");
            _Servico.bNonStop = true;
            return _Servico;
        }

        private static void Preparar()
        {
            Apoio.Preparar();
            // Emptied so that the Apoio.Contar counts and single-row reads see only what the
            // current test inserts.
            Apoio.Valor(@"TRUNCATE manutencao.integracaointechlog_programacaoembarque, manutencao.integracaocyvelor, public.coleta,
                          manutencao.integracaoxmlemitidoterceiro_xml, manutencao.xmldocumentoeletronico");
            // The CNPJ here must equal the emitter in the XML bodies, or the imported documents
            // would not belong to this branch.
            Apoio.Valor("INSERT INTO public.filial (grupo, empresa, codigo, cnpj, matriz, ativoinativo) VALUES (1, 1, 1, '" + Cnpj + "', 1, 1)");
        }

        /// <summary>
        /// Builds only what the import reads in these tests: an infCte whose Id is "CTe" plus the
        /// key, and the emitter CNPJ.
        /// </summary>
        private static string CTe(string pChave) =>
            "<cteProc xmlns=\"http://www.portalfiscal.inf.br/cte\" versao=\"4.00\"><CTe><infCte Id=\"CTe" + pChave + "\" versao=\"4.00\"><emit><CNPJ>" + Cnpj + "</CNPJ></emit></infCte></CTe></cteProc>";

        private static void Documento(string pServico, string pToken, DateTime pData, string pTipo, string pChave, string pXml)
        {
            // Calls accumulate under the same service path. The 11 calls in the version 1 test
            // give 11 imported documents, and the date is sent as dd/MM/yyyy.
            Apoio.Stub("multicte/" + pServico + "/_documentos", new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(new
            {
                cnpj = Cnpj, token = pToken, data = pData.ToString("dd/MM/yyyy"), tipo = pTipo, chave = pChave, xml = pXml
            }));
        }

        /// <summary>Uma linha de integracaoxmlemitidoterceiro_xml da filial 1/1/1 (ambiente 1, endereço de produção).</summary>
        private static void Integracao(int pVersao, string pServico, string pSenha, int pCTe, int pMDFe, DateTime? pDataEspecifica)
        {
            // A null pSenha becomes SQL NULL. A date sets consultardataespecifica to 1 and stores
            // it as yyyy-MM-dd, otherwise the flag is 2 and the date is NULL. pCTe and pMDFe fill
            // importaxmlcte and importaxmlmdfe, and tests pass 1 for the kind being imported and 2
            // for the other. The production URL points at Apoio.UrlStubs plus the service path,
            // e.g. "multicte/CTe.svc/definitions?singlewsdl".
            Apoio.Valor(string.Format(@"INSERT INTO manutencao.integracaoxmlemitidoterceiro_xml (id, grupo, empresa, filial, tipointegracao, senha, ambienteemissao,
                    somentedocumentonaoconsultadohbsis, consultardataespecifica, dtdataespecifica, importarxml, urlwebserviceproducao, versao, ativo, dtinc,
                    importaxmlcte, importaxmlmdfe)
                    VALUES (1, 1, 1, 1, 1, {0}, 1, 2, {1}, {2}, 1, '{3}multicte/{4}/definitions?singlewsdl', {5}, 1, now(), {6}, {7})",
                pSenha == null ? "NULL" : "'" + pSenha + "'", pDataEspecifica.HasValue ? 1 : 2,
                pDataEspecifica.HasValue ? "'" + pDataEspecifica.Value.ToString("yyyy-MM-dd") + "'" : "NULL", Apoio.UrlStubs, pServico, pVersao, pCTe, pMDFe));
        }

        /// <summary>
        /// Binds the log writer to the given transaction's context, so
        /// ProcessarEnvioProgramacaoEmbarque can be called outside the service loop.
        /// </summary>
        private static Services.Maintenance.LogIncluir NovoLog(DAL.Contexto.Transacao pTransacao) =>
            new Services.Maintenance.LogIncluir(Services.Maintenance.Enums.enuCodigoServico.IDEEService, "Application", "IDEEService", pTransacao.getContext());

        [Fact]
        public void IntechLog_EnviaCadastrosEProgramacaoPendenteEContaTentativa()
        {
            Preparar();
            // Gives the IntechLog thread the base address it posts to; the next test leaves it
            // unset and expects an abort.
            Apoio.Valor("UPDATE public.aboutjetclass SET urlwsimpressao = '" + Apoio.UrlStubs + "ixlanorws'");
            // Row 7 has situacao 1 and row 8 situacao 2. Only row 7 is expected to be sent, and
            // its attempt counter goes from 0 to 1 while row 8 stays at 0.
            Apoio.Valor(@"INSERT INTO manutencao.integracaointechlog_programacaoembarque (id, grupo, empresa, diferenciadornumero, numero, situacao, dtinc, qtdtentativatransmissao)
                          VALUES (7, 1, 1, 1, 70, 1, now(), 0), (8, 1, 1, 1, 80, 2, now(), 0)");
            var _Servico = NovoServico();
            _Servico.ParametroSistema.HabilitarIntegracaoCYVELOR = false;

            _Servico.ThreadIntegracaoIntechLog();

            string _Envios = Apoio.Stub("ixlanorws/IntegracaoIntechLog.svc/_envios", null);
            // Registration and vehicle sends carry id 0, while the shipment-programming send
            // carries its row id, 7.
            Assert.Contains("\"operacao\":\"EnviarCadastro\",\"id\":0", _Envios);
            Assert.Contains("\"operacao\":\"EnviarVeiculo\",\"id\":0", _Envios);
            Assert.Contains("\"operacao\":\"EnviarProgramacaoEmbarque\",\"id\":7", _Envios);
            Assert.DoesNotContain("\"id\":8", _Envios);
            Assert.Equal(1, (int)Apoio.Valor("SELECT qtdtentativatransmissao FROM manutencao.integracaointechlog_programacaoembarque WHERE id = 7"));
            Assert.Equal(0, (int)Apoio.Valor("SELECT qtdtentativatransmissao FROM manutencao.integracaointechlog_programacaoembarque WHERE id = 8"));
        }

        [Fact]
        public void IntechLog_SemUrlDoIxlaNorWSNadaEnvia()
        {
            Preparar();
            Apoio.Valor("INSERT INTO manutencao.integracaointechlog_programacaoembarque (id, grupo, empresa, diferenciadornumero, numero, situacao, dtinc, qtdtentativatransmissao) VALUES (7, 1, 1, 1, 70, 1, now(), 0)");
            var _Servico = NovoServico();

            // The transaction is disposed right after the call; the assertions read the database
            // through Apoio.
            using (var _Transacao = new DAL.Contexto.Transacao())
                _Servico.ProcessarEnvioProgramacaoEmbarque(_Transacao, NovoLog(_Transacao));

            // The LIKE pattern requires a message that starts with "Processo Abortado!" and ends
            // with "IxlaNorWS".
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE rotina LIKE '%.ProcessarEnvioProgramacaoEmbarque' AND mensagem LIKE 'Processo Abortado!%IxlaNorWS'"));
            Assert.Equal(0, (int)Apoio.Valor("SELECT qtdtentativatransmissao FROM manutencao.integracaointechlog_programacaoembarque WHERE id = 7"));
            // An empty JSON array means no request reached the IntechLog path.
            Assert.Equal("[]", Apoio.Stub("ixlanorws/IntegracaoIntechLog.svc/_envios", null));
        }

        [Fact]
        public void CYVELOR_PedidoViraPedidoEColeta()
        {
            Preparar();
            // One order, num_pedido 4501, which the assertions below look up in integracaocyvelor.
            Apoio.Stub("cyvelor/_pedidos", "{\"cnpj\":\"" + Cnpj + "\",\"num_pedido\":4501,\"remetente\":\"11444777000161\",\"destinatario\":\"22333444000155\",\"dtentrega\":\"2026-12-20T00:00:00\"}");
            var _Servico = NovoServico();
            _Servico.ParametroSistema.HabilitarIntegracaoCYVELOR = true;

            // The result comes from the service's own threads, so the test waits at most 100 × 100
            // ms = 10 s for a coleta row and then stops the service with a 1000 ms limit. If no
            // row appears, the loop just ends and the assertions fail.
            _Servico.Iniciar();
            for (int i = 0; i < 100 && Apoio.Contar("SELECT 1 FROM public.coleta") == 0; i++)
                Thread.Sleep(100);
            _Servico.Parar(1000);

            // Unidade, diferenciadornumero, serie, numero and filial all have to be 1, the same
            // numero 1 that the coleta query on the next line looks up.
            Assert.Equal("1|1|1|1|1", Apoio.Valor("SELECT concat_ws('|', unidade, diferenciadornumero, serie, numero, filial) FROM manutencao.integracaocyvelor WHERE num_pedido = 4501"));
            Assert.Equal("11444777000161|22333444000155", Apoio.Valor("SELECT remetente || '|' || destinatario FROM public.coleta WHERE grupo = 1 AND empresa = 1 AND filial = 1 AND numero = 1"));
        }

        [Fact]
        public void MultiCTe_CTeVersao1_ImportaEmLotesCancelamentoEAvancaData()
        {
            Preparar();
            // Eleven CT-e dated yesterday, keys ending 0001 to 0011, plus a cancellation event for
            // 0003 and one CT-e dated today ending 0099. Querying yesterday should import 11 and
            // skip 0099.
            DateTime _Ontem = DateTime.Today.AddDays(-1);
            for (int i = 1; i <= 11; i++)
                Documento("CTe.svc", "tk", _Ontem, "CTe", ChaveCTe.Substring(0, 40) + i.ToString("D4"), CTe(ChaveCTe.Substring(0, 40) + i.ToString("D4")));
            // The tpEvento 110111 event is what the assertion expects to turn document 0003 into
            // situacao 2 with xmlcancelamento filled.
            Documento("CTe.svc", "tk", _Ontem, "Cancelamento", ChaveCTe.Substring(0, 40) + "0003",
                "<procEventoCTe xmlns=\"http://www.portalfiscal.inf.br/cte\" versao=\"4.00\"><eventoCTe versao=\"4.00\"><infEvento><CNPJ>" + Cnpj + "</CNPJ><chCTe>"
                + ChaveCTe.Substring(0, 40) + "0003</chCTe><tpEvento>110111</tpEvento></infEvento></eventoCTe></procEventoCTe>");
            Documento("CTe.svc", "tk", DateTime.Today, "CTe", ChaveCTe.Substring(0, 40) + "0099", CTe(ChaveCTe.Substring(0, 40) + "0099"));
            Integracao(1, "CTe.svc", "tk", 1, 2, _Ontem);

            NovoServico().ThreadImportacaoMULTICTE();

            Assert.Equal(11, Apoio.Contar("SELECT 1 FROM manutencao.xmldocumentoeletronico WHERE modelo = 57 AND origem = 11 AND cnpjcpfcodigoemissor = '" + Cnpj + "'"));
            Assert.Equal(ChaveCTe.Substring(0, 40) + "0003", Apoio.Valor("SELECT string_agg(chaveacesso, ',') FROM manutencao.xmldocumentoeletronico WHERE situacao = 2 AND xmlcancelamento IS NOT NULL"));
            // After a successful run for yesterday, the specific date is expected to move forward
            // to today.
            Assert.Equal(DateTime.Today, (DateTime)Apoio.Valor("SELECT dtdataespecifica FROM manutencao.integracaoxmlemitidoterceiro_xml WHERE id = 1"));
        }

        [Fact]
        public void MultiCTe_CTeVersao2_ImportaOsDoDia()
        {
            Preparar();
            Documento("CTe.svc", "tk2", DateTime.Today, "CTe", ChaveCTe, CTe(ChaveCTe));
            // Version 2 with no specific date: today's document must be imported with versaolayout
            // taken from the XML versao attribute, "4.00".
            Integracao(2, "CTe.svc", "tk2", 1, 2, null);

            NovoServico().ThreadImportacaoMULTICTE();

            Assert.Equal("4.00", Apoio.Valor("SELECT versaolayout FROM manutencao.xmldocumentoeletronico WHERE chaveacesso = '" + ChaveCTe + "' AND situacao = 1"));
        }

        [Fact]
        public void MultiCTe_MDFeVersao1_ImportaEDesmarcaDataDeHoje()
        {
            Preparar();
            Documento("MDFe.svc", "tk", DateTime.Today, "Autorizacao", ChaveMDFe,
                "<mdfeProc xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\"><MDFe><infMDFe Id=\"MDFe" + ChaveMDFe + "\" versao=\"3.00\"><emit><CNPJ>" + Cnpj + "</CNPJ></emit></infMDFe></MDFe></mdfeProc>");
            // MDF-e only (importaxmlcte 2, importaxmlmdfe 1) with today as the specific date.
            Integracao(1, "MDFe.svc", "tk", 2, 1, DateTime.Today);

            NovoServico().ThreadImportacaoMULTICTE();

            Assert.Equal(58, (int)Apoio.Valor("SELECT modelo FROM manutencao.xmldocumentoeletronico WHERE chaveacesso = '" + ChaveMDFe + "'"));
            // coalesce is needed because NULL || text yields NULL in PostgreSQL. "2|" means the
            // flag was reset to 2 and the date cleared.
            Assert.Equal("2|", Apoio.Valor("SELECT consultardataespecifica || '|' || coalesce(dtdataespecifica::text, '') FROM manutencao.integracaoxmlemitidoterceiro_xml WHERE id = 1"));
        }

        [Fact]
        public void MultiCTe_Versao2SemTokenNadaImporta()
        {
            Preparar();
            Documento("CTe.svc", "tk2", DateTime.Today, "CTe", ChaveCTe, CTe(ChaveCTe));
            // A null token with version 2 must be logged as 'Token não definido.' and import
            // nothing.
            Integracao(2, "CTe.svc", null, 1, 2, null);

            NovoServico().ThreadImportacaoMULTICTE();

            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE mensagem = 'Token não definido.'"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM manutencao.xmldocumentoeletronico"));
        }

        [Fact]
        public void MultiCTe_TokenRecusadoRegistraErro()
        {
            Preparar();
            Documento("CTe.svc", "tk", DateTime.Today, "CTe", ChaveCTe, CTe(ChaveCTe));
            // The documents were registered with token "tk", so the configured "outro" is refused
            // and ObterProtocolos logs an error.
            Integracao(1, "CTe.svc", "outro", 1, 2, null);

            NovoServico().ThreadImportacaoMULTICTE();

            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE mensagem LIKE 'Ocorreu um erro ao ObterProtocolos%Token inválido%'"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM manutencao.xmldocumentoeletronico"));
        }

        /// <summary>
        /// Covers CT-e versions 1 and 2 and MDF-e version 1. When ObterProtocolos fails, the flag
        /// stays 1 and the date stays yesterday instead of advancing.
        /// </summary>
        [Theory]
        [InlineData(1, "CTe.svc", 1, 2)]
        [InlineData(2, "CTe.svc", 1, 2)]
        [InlineData(1, "MDFe.svc", 2, 1)]
        public void MultiCTe_TokenRecusadoNaDataEspecifica_DataNaoAvanca(int pVersao, string pServico, int pCTe, int pMDFe)
        {
            Preparar();
            DateTime _Ontem = DateTime.Today.AddDays(-1);
            Documento(pServico, "tk", _Ontem, "CTe", ChaveCTe, CTe(ChaveCTe));
            Integracao(pVersao, pServico, "outro", pCTe, pMDFe, _Ontem);

            NovoServico().ThreadImportacaoMULTICTE();

            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE mensagem LIKE 'Ocorreu um erro ao ObterProtocolos%'"));
            // ::date::text renders yyyy-MM-dd, the same format as _Ontem.ToString.
            Assert.Equal("1|" + _Ontem.ToString("yyyy-MM-dd"), Apoio.Valor("SELECT consultardataespecifica || '|' || dtdataespecifica::date::text FROM manutencao.integracaoxmlemitidoterceiro_xml WHERE id = 1"));
        }

        [Fact]
        public void MultiCTe_SemDataEspecificaNadaImporta()
        {
            Preparar();
            Documento("MDFe.svc", "tk", DateTime.Today, "Autorizacao", ChaveMDFe, "<mdfeProc/>");
            Integracao(1, "MDFe.svc", "tk", 2, 1, null);
            // The flag is forced to 1 while dtdataespecifica stays NULL, which ImportarXMLMDFe
            // must log and then skip.
            Apoio.Valor("UPDATE manutencao.integracaoxmlemitidoterceiro_xml SET consultardataespecifica = 1");

            NovoServico().ThreadImportacaoMULTICTE();

            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE rotina LIKE '%ImportarXMLMDFe' AND mensagem = 'Data específica para importação não definida.'"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM manutencao.xmldocumentoeletronico"));
        }
    }
}
