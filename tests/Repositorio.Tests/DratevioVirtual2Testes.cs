/*
 * Exercises the DratevioVirtual2 client against the EDIWS endpoint served by Apoio.Stub, checking
 * its return objects, the lote situacao in the database and the documents recorded at the EDIWS
 * path. PrepararLote clears that recorded state through "_reset", empties the tables and inserts
 * one pending lote 7 holding CT-e 1234 with its parties and one NF-e. The send test parses the
 * recorded XML with No and checks identification, parties, values, taxes, cargo and modal fields
 * derived from those rows. Calls within a test depend on earlier ones, e.g. a successful
 * cancellation turns the next consultation from "100|" into "101|". The lote situacao seen here is
 * 1 before sending, 2 after a successful send and 3 after a rejection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml;
using Repositorio.Services.IxlaNorWS;
using Repositorio.Services.WS.Drateviovirtual2;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// O cliente DratevioVirtual2 do EDIWS contra o seu stand-in, e o XML do CT-e 4.00 que ele monta (XmlEnvio).
    /// </summary>
    public class DratevioVirtual2Testes
    {
        /// <summary>
        /// Stored as the lote document's access key and expected in the XML Id attribute as "CTe" +
        /// Chave.
        /// </summary>
        private const string Chave = "35261211222333000181570010000012341000012345";
        /// <summary>
        /// Passed as the first argument of most client calls.
        /// </summary>
        private const string ChaveWS = "chave-ws";
        /// <summary>
        /// MaxJsonLength is raised because the recorded document list includes full XML texts, and
        /// JavaScriptSerializer rejects input longer than its default limit.
        /// </summary>
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        #region Preparação
        /// <summary>
        /// Built with null parameters; the unreachable-service test passes its own IxlaNorWS object
        /// with URLEDIWS set instead.
        /// </summary>
        private static DratevioVirtual2 NovoCliente() => new DratevioVirtual2(null, "Application", "IxlaNorWS");

        /// <summary>
        /// Returns SQL text, not executed, which PrepararLote appends to the filial insert so all
        /// four inserts run in one Apoio.Valor call. pCodigo also fills the email domain, and pNome
        /// fills the fantasy name and street.
        /// </summary>
        private static string Cadastro(string pCodigo, string pNome, string pUf, string pCidade) =>
            string.Format(@"INSERT INTO public.cadastro (codigo, razaosocial, nomefantasia, inscricaoestadual, endereco, numero, bairro, cidade, cep, uf, pais, fone, email,
                optantesimples, exibirbrowsecadastro, exportaacima50porcento, classificacao, tipocontabancaria)
                VALUES ('{0}', '{1}', 'F {1}', '123456789', 'Rua {1}', 10, 'Centro', '{3}', 1310100, '{2}', 'BRA', '1133334444', 'x@{0}.com', 0, 1, 0, 1, 1);", pCodigo, pNome, pUf, pCidade);

        /// <summary>Lote de CT-e 4.00 pendente com um CT-e (remetente em SP, destinatário no RJ, uma NF-e, modal rodoviário).</summary>
        private static void PrepararLote(string pVersaoLayout = "4.00")
        {
            // Clears what the EDIWS path recorded in earlier tests, so DocumentosRecebidos sees
            // only this test's sends.
            Apoio.Stub("_reset", "{}");
            Apoio.Valor(@"TRUNCATE public.documentoeletronicolote, public.documentoeletronicolote_documento, public.conhecimento_notafiscal,
                public.conhecimento_documentoanterior, public.filial, public.cadastro, manutencao.logservico CASCADE");
            // cep is stored as the number 1001000, and the XML is expected to carry it as the
            // eight-digit "01001000".
            Apoio.Valor(@"INSERT INTO public.filial (grupo, empresa, codigo, cnpj, inscricaoestadual, endereco, numero, bairro, cidade, cep, uf, matriz, apelido)
                VALUES (1, 1, 1, '11222333000181', '111222333444', 'Av Transportes', 500, 'Distrito', 'SAO PAULO', 1001000, 'SP', 1, 'MATRIZ');"
                + Cadastro("11222333000181", "TRANSPORTADORA TESTE LTDA", "SP", "SAO PAULO")
                + Cadastro("44555666000199", "REMETENTE INDUSTRIA SA", "SP", "CAMPINAS")
                + Cadastro("12345678909", "DESTINATARIO PESSOA", "RJ", "RIO DE JANEIRO"));
            // Positional insert, so the table's column order decides what each value means. The
            // tests send (1, 1, "SP", 2, 7) and read situacao 1 for numerolote 7 before sending.
            // pVersaoLayout is "4.00" by default, and "3.00" in the other-layout test.
            Apoio.Valor(string.Format("INSERT INTO public.documentoeletronicolote VALUES (1, 1, 'SP', 2, 7, 1, '{0}')", pVersaoLayout));
            // Doubled quotes in the verbatim string produce JSON quotes, and {{ }} escape braces
            // for string.Format. Values traced into the XML: valortotalprestacao 1000 gives
            // vTPrest "1000.00"; valorfreteformulaa 985 named FRETE PESO and the PEDAGIO tax of
            // 15.00 give two Comp; base 1000 at 12% gives vICMS and vTotTrib "120.00"; peso 1500.5
            // gives qCarga "1500.5000"; the observation JSON gives an ObsCont with xCampo
            // "ObservacaoDigitada".
            Apoio.Valor(string.Format(@"INSERT INTO public.documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, filial, unidade, diferenciadornumero, serie, numero,
                chaveacesso, digitochaveacesso, modelo, seriesigla, naturezaoperacao, naturezaoperacaodescricao, dtemissao, orientacaoformulario, formaemissao, ambienteemissao,
                tipocte, processoemissao, versaosistema, indicadorcteglobalizado, tipofretemodal, tiposervico, codigoibgecidadeinicio, cidadeinicio, ufinicio,
                codigoibgecidadefim, cidadefim, uffim, clienteretiradestino, indicadorietomador, tomadorservico, contingencia, codigoibgecidadeemitente, codigoregimetributario,
                cnpjcpfcodigoremetente, codigoibgecidaderemetente, cnpjcpfcodigodestinatario, codigoibgecidadedestinatario, observacoescontribuinte,
                gruposituacaotributariaxml, valorbasecalculoicms, percaliquotaicms, valoricms, valortotalmercadoria, naturezamercadoria, peso, unidademedidapeso, tipomedidapeso,
                valortotalprestacao, valorareceber, taxas, valorfreteformulaa, nomevalorfreteformulaa, rntrc)
                VALUES (1, 1, 'SP', 2, 7, 1, 1, 0, 1, 1234, '{0}', '5', '57', '1', 6353, 'PRESTACAO DE SERVICO DE TRANSPORTE', '2026-12-01 10:30:00', 1, 1, 2,
                0, 0, '4.0.1', 0, '01', 0, 3509502, 'CAMPINAS', 'SP', 3304557, 'RIO DE JANEIRO', 'RJ', 1, 1, 0, false, 3550308, 3,
                '44555666000199', 3509502, '12345678909', 3304557, '[{{""nome"":""ObservacaoDigitada"",""valor"":""Entregar no portao 2""}}]',
                'ICMS00', 1000, 12, 120, 25000.50, 'PECAS', 1500.5, '01', 'PESO BRUTO', 1000, 1000, '[{{""nome"":""PEDAGIO"",""valor"":""15.00""}}]', 985, 'FRETE PESO', '12345678')", Chave));
            // Links NF-e 555, model '55', with its 44-digit key to CT-e 1234; the XML must carry
            // that key under infDoc/infNFe.
            Apoio.Valor(@"INSERT INTO public.conhecimento_notafiscal (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, sequencianotafiscal, numeronotafiscal,
                numeronotafiscaltemporario, emissaoeletronica, quantidadeetiquetasidentificacaovolume, tipoconsumidor, tipoinclusao, modelo, chaveacessonfe)
                VALUES (1, 1, 1, 1, 0, 1, 1234, 1, 555, 0, 1, 0, 'N', 1, '55', '35261244555666000199550010000005551000005550')");
        }

        /// <summary>
        /// Reads back the documents recorded by the EDIWS path, each as a dictionary with at least
        /// chave, numero and xml.
        /// </summary>
        private static List<Dictionary<string, object>> DocumentosRecebidos() =>
            Json.Deserialize<List<Dictionary<string, object>>>(Apoio.Stub("DrateVio/EDIWS/DrateVioVirtual2.asmx/_documentos", null));

        /// <summary>
        /// XPath 1.0 cannot match default-namespace elements without a prefix, so "c" is bound to
        /// the CT-e namespace. A missing node returns null, which the tests use to assert absence,
        /// as with exped.
        /// </summary>
        private static string No(XmlDocument pXml, string pCaminho)
        {
            var _Ns = new XmlNamespaceManager(pXml.NameTable);
            _Ns.AddNamespace("c", "http://www.portalfiscal.inf.br/cte");
            var _No = pXml.SelectSingleNode(pCaminho, _Ns);
            return _No == null ? null : _No.InnerText;
        }
        #endregion Preparação

        [Fact]
        public void EnviarLoteCTe400_MontaOXmlDasLinhasDoLoteEEnviaAoEDIWS()
        {
            PrepararLote();

            RetornoDrateVioVirtual2 _Retorno;
            using (var _Cliente = NovoCliente())
                _Retorno = _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7);

            // The client's message is passed as the failure text, so a failed send shows the
            // reason.
            Assert.True(_Retorno.SituacaoProcessamento == SituacaoProcessamento.Item1, _Retorno.Mensagem);
            Assert.Equal(2, (int)Apoio.Valor("SELECT situacao FROM public.documentoeletronicolote WHERE numerolote = 7"));
            var _Recebido = DocumentosRecebidos().Single();
            Assert.Equal(Chave, _Recebido["chave"]);
            // JavaScriptSerializer yields an int for a small integer such as 1234, so the cast
            // holds.
            Assert.Equal(1234, (int)_Recebido["numero"]);

            var _Xml = new XmlDocument();
            _Xml.LoadXml((string)_Recebido["xml"]);
            Assert.Equal("CTe", _Xml.DocumentElement.LocalName);
            Assert.Equal("4.00", _Xml.DocumentElement["infCte"].GetAttribute("versao"));
            Assert.Equal("CTe" + Chave, _Xml.DocumentElement["infCte"].GetAttribute("Id"));
            Assert.DoesNotContain("xmlns:xsi", _Xml.OuterXml);
            // identificação
            Assert.Equal("35", No(_Xml, "//c:ide/c:cUF"));
            // The expected eight-digit value equals numero 1234 with leading zeros.
            Assert.Equal("00001234", No(_Xml, "//c:ide/c:cCT"));
            // The stored local time '2026-12-01 10:30:00' is expected with a -03:00 offset.
            Assert.Equal("2026-12-01T10:30:00-03:00", No(_Xml, "//c:ide/c:dhEmi"));
            Assert.Equal("01", No(_Xml, "//c:ide/c:modal"));
            Assert.Equal("0", No(_Xml, "//c:ide/c:toma3/c:toma"));
            // partes
            Assert.Equal("TRANSPORTADORA TESTE LTDA", No(_Xml, "//c:emit/c:xNome"));
            Assert.Equal("01001000", No(_Xml, "//c:emit/c:enderEmit/c:CEP"));
            // The remetente code has 14 digits and goes into CNPJ; the 11-digit destinatario goes
            // into CPF two lines below.
            Assert.Equal("44555666000199", No(_Xml, "//c:rem/c:CNPJ"));
            Assert.Equal("CAMPINAS", No(_Xml, "//c:rem/c:enderReme/c:xMun"));
            Assert.Equal("12345678909", No(_Xml, "//c:dest/c:CPF"));
            Assert.Equal("RJ", No(_Xml, "//c:dest/c:enderDest/c:UF"));
            // The cadastro pais value 'BRA' is expected as cPais 1058.
            Assert.Equal("1058", No(_Xml, "//c:dest/c:enderDest/c:cPais"));
            // No expedidor was set on the lote, so the element must be absent.
            Assert.Null(No(_Xml, "//c:exped"));
            Assert.Equal("Entregar no portao 2", No(_Xml, "//c:compl/c:ObsCont[@xCampo='ObservacaoDigitada']/c:xTexto"));
            // valores e impostos
            Assert.Equal("1000.00", No(_Xml, "//c:vPrest/c:vTPrest"));
            Assert.Equal("985.00", No(_Xml, "//c:vPrest/c:Comp[c:xNome='FRETE PESO']/c:vComp"));
            Assert.Equal("15.00", No(_Xml, "//c:vPrest/c:Comp[c:xNome='PEDAGIO']/c:vComp"));
            Assert.Equal("00", No(_Xml, "//c:imp/c:ICMS/c:ICMS00/c:CST"));
            Assert.Equal("120.00", No(_Xml, "//c:imp/c:ICMS/c:ICMS00/c:vICMS"));
            Assert.Equal("120.00", No(_Xml, "//c:imp/c:vTotTrib"));
            // carga, documentos e modal
            Assert.Equal("25000.50", No(_Xml, "//c:infCTeNorm/c:infCarga/c:vCarga"));
            Assert.Equal("1500.5000", No(_Xml, "//c:infCarga/c:infQ/c:qCarga"));
            Assert.Equal("35261244555666000199550010000005551000005550", No(_Xml, "//c:infDoc/c:infNFe/c:chave"));
            Assert.Equal("12345678", No(_Xml, "//c:infModal/c:rodo/c:RNTRC"));
        }

        [Fact]
        public void DocumentoEnviado_ConsultaExportaSincronizaECancela()
        {
            PrepararLote();
            using (var _Cliente = NovoCliente())
            {
                _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7);

                Assert.StartsWith("100|", _Cliente.ConsultarDocumentoEletronico(ChaveWS, Chave));
                // A key not in the lote is consulted as a third-party document and must answer
                // with code 217.
                Assert.StartsWith("217|", _Cliente.ConsultarDocumentoEletronicoTerceiro(ChaveWS, 1, 1, 1, 1, "35000000000000000000570010000000011000000010"));
                Assert.Contains("<nCT>1234</nCT>", _Cliente.ExportXml(ChaveWS, 2, Chave));
                Assert.Contains(Chave, _Cliente.ExportXmlDynamic(1, 2, 1, 1, 1, 1, "11222333000181", "2026-12-01", 0, 1, 1234));
                Assert.True(_Cliente.SincronizarDocumentoEletronico(ChaveWS, Chave).CodigoRetorno);
                Assert.True(_Cliente.DownloadNFeDistribuicaoDFe(1, 1, 1, Chave).CodigoRetorno);
                // The same call order continues: inutilization of an already sent document must
                // fail.
                Assert.False(_Cliente.InutilizarDocumento(ChaveWS, 2, Chave, "numero pulado na emissao").CodigoRetorno);

                // The justification "curta" is refused while the longer one below is accepted, so
                // a minimum length is enforced.
                Assert.False(_Cliente.CancelamentoDocumentoEletronico(ChaveWS, 2, 1, 1, 1, 1, "11222333000181", 0, 1, 1234, 5, "curta").CodigoRetorno);
                Assert.True(_Cliente.CancelamentoDocumentoEletronico(ChaveWS, 2, 1, 1, 1, 1, "11222333000181", 0, 1, 1234, 5, "frete emitido em duplicidade").CodigoRetorno);
                // Once cancelled, the consultation code changes from 100 to 101.
                Assert.StartsWith("101|", _Cliente.ConsultarDocumentoEletronico(ChaveWS, Chave));
                Assert.Contains("<xJust>frete emitido em duplicidade</xJust>", _Cliente.ExportXmlCancelamento(ChaveWS, 2, Chave));
                Assert.Contains("1 evento(s)", _Cliente.SincronizarEventos(ChaveWS, Chave).DescricaoRetorno);
                Assert.True(_Cliente.InutilizarLote(ChaveWS, 2, 1, 1, "SP", 7, "lote cancelado pelo cliente").Single().CodigoRetorno);
                Assert.True(_Cliente.InutilizarFaixa(ChaveWS, 2, 1, 1, 1, 1, 1, 5, 2026, 2000, 2010, "numeros nao utilizados").CodigoRetorno);
                // The same range with start and end swapped (2010 to 2000) must fail.
                Assert.False(_Cliente.InutilizarFaixa(ChaveWS, 2, 1, 1, 1, 1, 1, 5, 2026, 2010, 2000, "numeros nao utilizados").CodigoRetorno);
            }
        }

        [Fact]
        public void LoteDeOutroLayout_VaiAoEDIWSEConsultaORecibo()
        {
            // With layout "3.00" the send still succeeds, but nothing reaches the documents path
            // that the 4.00 path fills.
            PrepararLote("3.00");
            using (var _Cliente = NovoCliente())
            {
                var _Envio = _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7);
                Assert.Equal(SituacaoProcessamento.Item1, _Envio.SituacaoProcessamento);
                Assert.Empty(DocumentosRecebidos());
                // A second send of the same lote fails, and only the recibo returned by the first
                // send is accepted by RetornoRecepcaoDocumentoEletronicoLote; recibo 1 is not.
                Assert.Equal(SituacaoProcessamento.Item2, _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7).SituacaoProcessamento);
                Assert.Equal(SituacaoProcessamento.Item1, _Cliente.RetornoRecepcaoDocumentoEletronicoLote(ChaveWS, 2, 1, 1, 1, 1, _Envio.NumeroRecibo).SituacaoProcessamento);
                Assert.Equal(SituacaoProcessamento.Item2, _Cliente.RetornoRecepcaoDocumentoEletronicoLote(ChaveWS, 2, 1, 1, 1, 1, 1).SituacaoProcessamento);
                Assert.Equal(SituacaoProcessamento.Item1, _Cliente.EnviarEventoCCe(1, 1, "SP", 8).SituacaoProcessamento);
            }
        }

        [Fact]
        public void StatusVersaoENFeDestinatario()
        {
            // Only the recorded state is reset; these calls do not need a lote.
            Apoio.Stub("_reset", "{}");
            using (var _Cliente = NovoCliente())
            {
                Assert.Contains("DrateVioVirtual2", _Cliente.Versao());
                Assert.True(_Cliente.ConsultarStatusServico(ChaveWS, 2, 1, 1, 1, 1).CodigoRetorno);
                Assert.True(_Cliente.ConsultarStatusServicoVirtualContigencia(ChaveWS, 2, 1, 1, 1, 1, "SVC-RS").CodigoRetorno);
                Assert.False(_Cliente.ConsultarStatusServicoVirtualContigencia(ChaveWS, 2, 1, 1, 1, 1, "SVC-XX").CodigoRetorno);
                Assert.Contains("0 NF-e", _Cliente.ConsultarNFeDestinatario(1, 1, 1, 1).DescricaoRetorno);
                Assert.True(_Cliente.DownloadNFeDestinatario(1, 1, 1, 9).CodigoRetorno);
                Assert.True(_Cliente.DownloadNFeDestinatarioSeq(1, 1, 1, 3).CodigoRetorno);

                // Overriding the status response with emOperacao false makes the description start
                // with 108.
                Apoio.Stub("DrateVio/EDIWS/DrateVioVirtual2.asmx/_status", "{\"emOperacao\":false}");
                Assert.StartsWith("108", _Cliente.ConsultarStatusServico(ChaveWS, 2, 1, 1, 1, 1).DescricaoRetorno);
            }
        }

        [Fact]
        public void LoteInexistenteOuJaTransmitido_Aborta()
        {
            PrepararLote();
            using (var _Cliente = NovoCliente())
            {
                // Lote 99 does not exist.
                var _Inexistente = _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 99);
                Assert.Equal(SituacaoProcessamento.Item2, _Inexistente.SituacaoProcessamento);
                Assert.Equal("Processo Abortado! Lote não encontrado.", _Inexistente.Mensagem);

                // Forcing situacao 2 makes a resend abort as already transmitted.
                Apoio.Valor("UPDATE public.documentoeletronicolote SET situacao = 2");
                Assert.Equal("Processo Abortado! Lote já foi transmitido.", _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7).Mensagem);
            }
            // Checked after the client is disposed: neither aborted call recorded a document.
            Assert.Empty(DocumentosRecebidos());
        }

        [Fact]
        public void NFeSemChaveOuCTeRecusado_NaoTransmiteOLote()
        {
            PrepararLote();
            // segundo CT-e do lote, com a NF-e sem chave; o primeiro está bom
            Apoio.Valor(@"CREATE TEMP TABLE d AS SELECT * FROM public.documentoeletronicolote_documento;
                UPDATE d SET numero = 1235, chaveacesso = '35261211222333000181570010000012351000012350';
                INSERT INTO public.documentoeletronicolote_documento SELECT * FROM d;
                CREATE TEMP TABLE n AS SELECT * FROM public.conhecimento_notafiscal;
                UPDATE n SET numero = 1235, chaveacessonfe = NULL;
                INSERT INTO public.conhecimento_notafiscal SELECT * FROM n;");
            using (var _Cliente = NovoCliente())
            {
                var _SemChave = _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7);
                Assert.Equal(SituacaoProcessamento.Item2, _SemChave.SituacaoProcessamento);
                Assert.Contains("Chave de Acesso do NFe não foi informada", _SemChave.Mensagem);
                Assert.Empty(DocumentosRecebidos());
                Assert.Equal(1, (int)Apoio.Valor("SELECT situacao FROM public.documentoeletronicolote WHERE numerolote = 7"));

                // With both notes set to model '01', the missing NF-e key no longer blocks the
                // send. The situacao is then forced back to 1 so the same keys go again, and that
                // resend is rejected as Duplicidade with the lote moving to 3.
                Apoio.Valor("UPDATE public.conhecimento_notafiscal SET modelo = '01'");
                _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7);
                Apoio.Valor("UPDATE public.documentoeletronicolote SET situacao = 1");
                var _Recusado = _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7);
                Assert.Contains("Duplicidade", _Recusado.Mensagem);
                Assert.Equal(3, (int)Apoio.Valor("SELECT situacao FROM public.documentoeletronicolote WHERE numerolote = 7"));
            }
        }

        [Fact]
        public void ServicoInacessivel_RetornaErroOuNulo()
        {
            PrepararLote();
            var _Parametros = new Services.Maintenance.IxlaNorWS("Application", "IxlaNorWS", null, false, null);
            // Port 1 on the loopback address is expected to refuse the connection; the status
            // description must name the full EDIWS endpoint URL.
            _Parametros.URLEDIWS = "http://127.0.0.1:1";
            using (var _Cliente = new DratevioVirtual2(_Parametros, "Application", "IxlaNorWS"))
            {
                var _Status = _Cliente.ConsultarStatusServico(ChaveWS, 2, 1, 1, 1, 1);
                Assert.False(_Status.CodigoRetorno);
                Assert.Contains("http://127.0.0.1:1/DrateVio/EDIWS/DrateVioVirtual2.asmx", _Status.DescricaoRetorno);
                // Depending on the call, the failure shows up as null, Item3 or a "Erro IxlaNorWS"
                // message.
                Assert.Null(_Cliente.Versao());
                Assert.Null(_Cliente.InutilizarLote(ChaveWS, 2, 1, 1, "SP", 7, "lote cancelado pelo cliente"));
                Assert.Equal(SituacaoProcessamento.Item3, _Cliente.RetornoRecepcaoDocumentoEletronicoLote(ChaveWS, 2, 1, 1, 1, 1, 5).SituacaoProcessamento);

                var _Lote = _Cliente.EnviarLoteDocumentoEletronicoLote(ChaveWS, 1, 1, "SP", 2, 7);
                Assert.Equal(SituacaoProcessamento.Item2, _Lote.SituacaoProcessamento);
                Assert.StartsWith("Erro IxlaNorWS", _Lote.Mensagem);
            }
            // The failed send must leave the lote pending (situacao 1).
            Assert.Equal(1, (int)Apoio.Valor("SELECT situacao FROM public.documentoeletronicolote WHERE numerolote = 7"));
        }
    }
}
