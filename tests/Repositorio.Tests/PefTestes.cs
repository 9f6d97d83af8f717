/*
 * Drives the electronic freight payment clients against a seeded database and an HTTP stub server.
 * Preparar resets the stub, truncates the tables and seeds one PEF (sequence 10) with one CT-e
 * composition item and one payable installment (sequence 5), plus web service URLs for
 * administrators 50 and 176. The administrator on the PEF decides the route. GPSPamcary tests load
 * the PEF through a database function inside a transaction and call the client directly. PEF tests
 * go through the PEF class, which sends administrator 176 to the Extratta stub and administrator
 * 50 to the SOAP EDIWS stub. Asserts check both the returned object and what the stub recorded,
 * read back through Apoio.Stub with a null body.
 */
using System.Linq;
using Repositorio.DAL.Contexto;
using Repositorio.Services.IxlaNorWS.PEF;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Pagamento eletrônico de frete: PEF (serviço SOAP EDIWS e Extratta, administradora 176) e GPSPamcary.
    /// </summary>
    public class PefTestes
    {
        /// <summary>Um PEF (sequência 10) da administradora pAdministradora com uma parcela e um CT-e, e as administradoras 50 (GPS Pamcary) e 176 (Extratta).</summary>
        private static void Preparar(int pAdministradora, int pViagem = 1, string pUrlHomologacao = null)
        {
            // Clears what the stub recorded, so later reads of gpspamcary/_viagens or the EDIWS
            // lists reflect only this test.
            Apoio.Stub("_reset", "{}");
            Apoio.Valor(@"TRUNCATE public.filial, public.cadastro, public.pais, public.cidade_parametro, public.valepedagio_parametro, public.administradorapef_configuracao,
                    public.administradorapef_urlwebservice, public.pagamentoeletronicofrete, public.pagamentoeletronicofrete_composicao,
                    public.pagamentoeletronicofrete_retorno, public.contaapagar, manutencao.logservico");
            // Seeds the favoured party 12345678909 and the CT-e sender, both cities with their
            // IBGE codes, and configuration for both administrators with ambienteemissaopef 2.
            Apoio.Valor(@"INSERT INTO public.filial (grupo, empresa, codigo, cnpj, uf, matriz) VALUES (1, 1, 1, '11222333000181', 'SP', 1);
                    INSERT INTO public.cadastro (codigo, razaosocial, tipo, pais, uf, cidade, endereco, numero, cep, dddcelular, celularsemddd, numerorntrc, optantesimples, exibirbrowsecadastro, exportaacima50porcento, classificacao, tipocontabancaria)
                    VALUES ('12345678909', 'JOSE MOTORISTA', 1, 'BRA', 'SP', 'CAMPINAS', 'RUA A', 10, 13000000, '19', '999990000', '12345678', 0, 1, 0, 1, 0),
                           ('99888777000166', 'REMETENTE LTDA', 2, 'BRA', 'SP', 'CAMPINAS', 'RUA B', 0, 13000001, null, null, null, 0, 1, 0, 1, 0);
                    INSERT INTO public.pais (codigo, nome) VALUES ('BRA', 'BRASIL');
                    INSERT INTO public.cidade_parametro (pais, uf, nome, codigoibge) VALUES ('BRA', 'SP', 'CAMPINAS', 3509502), ('BRA', 'RJ', 'RIO DE JANEIRO', 3304557);
                    INSERT INTO public.valepedagio_parametro (grupo, empresa, filial, unidade, liberarvalepedagioautomaticamente) VALUES (1, 1, 1, 1, 1);
                    INSERT INTO public.administradorapef_configuracao (codigo, ambienteemissaopef) VALUES (50, 2), (176, 2);");
            // pUrlHomologacao is a raw SQL fragment. Leaving it null keeps the quoted gpspamcary
            // stub URL, "null" stores SQL NULL, and a quoted URL points elsewhere. Administrator
            // 50's production URL targets port 1. The passing trip test, together with the empty
            // stub when the homologation URL is NULL, shows that environment 2 uses the
            // homologation column.
            Apoio.Valor(string.Format(@"INSERT INTO public.administradorapef_urlwebservice (codigo, operacao, urlwebserviceproducao, urlwebservicehomologacao)
                    VALUES (50, 1, 'http://127.0.0.1:1/producao/', {1}), (176, 1, null, '{0}extratta/')", Apoio.UrlStubs, pUrlHomologacao ?? "'" + Apoio.UrlStubs + "gpspamcary'"));
            // pViagem fills viagem, and the contract test passes 2. The Rio de Janeiro destination
            // supplies the IBGE 3304557 checked in the trip payload. The contaapagar row ties
            // installment 5 to PEF 10 with value 1200 and usuariomark 7, matching the 7 later
            // given to PagarParcelasMarcadas.
            Apoio.Valor(string.Format(@"INSERT INTO public.pagamentoeletronicofrete (grupo, empresa, sequencia, filial, unidade, administradorapef, documentoviagem, viagem, veiculo, categoriaveiculo,
                    dtprevisaosaida, dtprevisaochegada, paisorigem, uforigem, cidadeorigem, paisdestino, ufdestino, cidadedestino, valortotalfrete, valortotalpedagio,
                    roteirizarvalepedagio, idavoltavalepedagio, formapagamentovalepedagio, cnpjcpfcodigofavorecidoadiantamento, tipofavorecidoadiantamento,
                    formapagamentoadiantamento, numerocartaoadiantamento, bancodepositofreteadiantamento, tipocontadepositofreteadiantamento, dtinc)
                    VALUES (1, 1, 10, 1, 1, {0}, 'CTE-77', {1}, 'ABC1D23', '7', now(), now() + interval '1 day', 'BRA', 'SP', 'CAMPINAS', 'BRA', 'RJ', 'RIO DE JANEIRO', 3000, 0,
                    0, 0, 1, '12345678909', 1, 1, '4198070000000001', 0, 1, now());
                    INSERT INTO public.pagamentoeletronicofrete_composicao (grupo, empresa, sequencia, item, tipodocumento, tipodocumentoviagem, filial, unidade, numero, seriesigla,
                        cnpjcpfcodigoemissor, cnpjcpfcodigoremetente, peso, pesocubado, quantidade, valormercadoria, especiemercadoria, codigonaturezamercadoria)
                    VALUES (1, 1, 10, 1, 51, 0, 1, 1, 77, 'U', '11222333000181', '99888777000166', 1000, 2, 10, 50000, 'CAIXAS', '0001');
                    INSERT INTO public.contaapagar (grupo, empresa, filial, unidade, sequencia, sequenciapef, valor, dtvencimento, usuariomark, tipoparcelapef, tipocalculopef, situacaopef)
                    VALUES (1, 1, 1, 1, 5, 10, 1200, now(), 7, 1, 1, 1)", pAdministradora, pViagem));
        }

        /// <summary>
        /// Loads PEF 1/1/10 through the adiantamento function in a new transaction, then sends it
        /// either as a freight contract or as a trip insert. The result is returned before the
        /// transaction is disposed.
        /// </summary>
        private static Repositorio.Entidades.IxlaNorWS.PEF.RetornoWSPEF ChamarGps(bool pContratoFrete)
        {
            // A null parameter object is passed, and the client gets only the application and
            // service names.
            var _Gps = new GPSPamcary(null, "Application", "IxlaNorWS");
            using (var _Transacao = new Transacao())
            {
                var _Pef = new DAL.Funcoes.fnc_pef_adiantamento_frotapropria_selectFuncao(_Transacao.getContext()).Executar(1, 1, 10L);
                return pContratoFrete ? _Gps.ContratoFrete(_Transacao, _Pef) : _Gps.InserirViagem(_Transacao, _Pef);
            }
        }

        [Fact]
        public void GPSPamcary_InserirViagem_ViagemRecebeIdEORetornoEGravado()
        {
            Preparar(50);

            var _Retorno = ChamarGps(false);

            Assert.True(_Retorno.sucesso, _Retorno.mensagem);
            // The stub's trip id GPSV-00001 is written back to the PEF row.
            Assert.Equal("GPSV-00001", Apoio.Valor("SELECT idviagemadministradora FROM public.pagamentoeletronicofrete WHERE sequencia = 10"));
            // One return row for operation 1, holding the message the stub produced.
            Assert.Equal("1|InsertTrip GPSV-00001: 1 parcela(s).", Apoio.Valor("SELECT operacao || '|' || mensagemretornoadministradora FROM public.pagamentoeletronicofrete_retorno WHERE sequencia = 10"));
            // The recorded request carries the destination city's IBGE code taken from
            // cidade_parametro.
            Assert.Contains("\"ibge\":3304557", Apoio.Stub("gpspamcary/_viagens", null));
        }

        [Fact]
        public void GPSPamcary_ContratoFrete_DocumentosEParcelasVaoAoServico()
        {
            Preparar(50, 2);

            var _Retorno = ChamarGps(true);

            Assert.True(_Retorno.sucesso, _Retorno.mensagem);
            string _Recebido = Apoio.Stub("gpspamcary/_viagens", null);
            // The contract payload names its endpoint and carries the CT-e item's species and the
            // sender's name read from cadastro.
            Assert.Contains("\"endpoint\":\"InsertFreightContract\"", _Recebido);
            Assert.Contains("\"especie\":\"CAIXAS\"", _Recebido);
            Assert.Contains("\"nome\":\"REMETENTE LTDA\"", _Recebido);
            Assert.Equal("InsertFreightContract GPSC-00001: 1 parcela(s).", Apoio.Valor("SELECT mensagemretornoadministradora FROM public.pagamentoeletronicofrete_retorno WHERE sequencia = 10"));
        }

        [Fact]
        public void GPSPamcary_ServicoRecusa_RetornoDeErroGravado()
        {
            Preparar(50);
            // The first call registers client id 10, so the second identical call is refused by
            // the stub as a duplicate.
            ChamarGps(false);

            var _Retorno = ChamarGps(false);

            Assert.False(_Retorno.sucesso);
            Assert.Contains("idCliente 10 já cadastrado em InsertTrip", _Retorno.mensagem);
            // The return of both calls is stored, the refusal included, giving two rows for
            // sequence 10.
            Assert.Equal(2L, Apoio.Contar("SELECT 1 FROM public.pagamentoeletronicofrete_retorno WHERE sequencia = 10"));
        }

        [Fact]
        public void GPSPamcary_SemUrlParaOAmbiente_NadaETransmitido()
        {
            // Unquoted "null" stores SQL NULL as the homologation URL, so there is no URL for the
            // configured environment.
            Preparar(50, 1, "null");

            var _Retorno = ChamarGps(false);

            Assert.False(_Retorno.sucesso);
            // The stub received nothing, and no trip id was written back to the PEF.
            Assert.Equal("[]", Apoio.Stub("gpspamcary/_viagens", null));
            Assert.Equal(DBNull, Apoio.Valor("SELECT idviagemadministradora FROM public.pagamentoeletronicofrete WHERE sequencia = 10"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void GPSPamcary_EnderecoInexistente_MensagemDoEnvio(bool pContratoFrete)
        {
            // Points to a stub path that does not exist, so the HTTP response is NotFound.
            Preparar(50, 1, "'" + Apoio.UrlStubs + "naoexiste/'");

            var _Retorno = ChamarGps(pContratoFrete);

            Assert.False(_Retorno.sucesso);
            // Both operations put the HTTP status into the message.
            Assert.Contains("status code: NotFound", _Retorno.mensagem);
        }

        /// <summary>
        /// Shadows System.DBNull so asserts can compare against DBNull directly. The assert on a
        /// NULL column shows that Apoio.Valor yields DBNull.Value for SQL NULL.
        /// </summary>
        private static readonly object DBNull = System.DBNull.Value;

        [Fact]
        public void PEF_AdiantamentoDaAdministradora176_VaiPelaExtratta()
        {
            Preparar(176);

            // With administrator 176, EnviarAdiantamentoFrotaPropria goes to the Extratta stub,
            // and the trip id EXT1 it returns is stored on the PEF.
            using (var _Pef = new PEF(null, "Application", "IxlaNorWS"))
            {
                var _Retorno = _Pef.EnviarAdiantamentoFrotaPropria(1, 1, 10);

                Assert.True(_Retorno.sucesso, _Retorno.mensagem);
            }
            Assert.Equal("EXT1", Apoio.Valor("SELECT idviagemadministradora FROM public.pagamentoeletronicofrete WHERE sequencia = 10"));
            // The EDIWS contract list stays empty, so nothing was sent over SOAP.
            Assert.Equal("{}", Apoio.Stub("DrateVio/EDIWS/PEF.asmx/_contratos", null));
        }

        [Fact]
        public void PEF_ParcelaMarcadaDaExtratta_LiquidadaEConsultada()
        {
            Preparar(176);
            using (var _Pef = new PEF(null, "Application", "IxlaNorWS"))
            {
                _Pef.EnviarAdiantamentoFrotaPropria(1, 1, 10);

                // Pays the marked installments for this group, company, branch and unit with user
                // 7. The single result is installment 5 of trip EXT1 for 1200.
                var _Pagas = _Pef.PagarParcelasMarcadas(1, 1, 1, 1, 7);
                // Queries installment 5 and expects the situation code "4" reported by the stub.
                var _Situacao = _Pef.ConsultarSituacaoParcela(1, 1, 1, 1, 5);

                Assert.Equal("LiquidarViagem: Parcela 5 da viagem EXT1 liquidada: 1200.", _Pagas.Single().MensagemCompleta);
                Assert.True(_Situacao.Sucesso);
                Assert.Equal("4", _Situacao.CodigoSituacaoAdministradora);
            }
            // The send and the payment leave two return rows with operation 1 or 2.
            Assert.Equal(2L, Apoio.Contar("SELECT 1 FROM public.pagamentoeletronicofrete_retorno WHERE sequencia = 10 AND operacao IN (1, 2)"));
        }

        [Fact]
        public void PEF_OperacoesSoap_RespondemOEstadoDoServico()
        {
            Preparar(50);
            // Seeds the EDIWS stub's installment list with the same keys as the contaapagar row,
            // so the SOAP payment returns installment 5.
            Apoio.Stub("DrateVio/EDIWS/PEF.asmx/_parcelas", "[{\"grupo\":1,\"empresa\":1,\"filial\":1,\"unidade\":1,\"sequencia\":5,\"usuarioMark\":7}]");
            using (var _Pef = new PEF(null, "Application", "IxlaNorWS"))
            {
                Assert.True(_Pef.EnviarContratoFrete(1, 1, 10).Sucesso);
                // Cancelling right after sending gets the stub's CANCELADO message for key 1/1/10.
                Assert.Equal("Contrato de frete 1/1/10: CANCELADO.", _Pef.CancelarContratoFrete(1, 1, 10, "desistência").MensagemCompleta);

                var _Pagas = _Pef.PagarParcelasMarcadas(1, 1, 1, 1, 7);

                Assert.Equal(5, _Pagas.Single().SequenciaParcela);
                Assert.Equal("4", _Pef.ConsultarSituacaoParcela(1, 1, 1, 1, 5).CodigoSituacaoAdministradora);
            }
        }

        [Fact]
        public void PEF_ServicoRespondeErro_SituacaoDeErro()
        {
            Preparar(50);
            using (var _Pef = new PEF(null, "Application", "IxlaNorWS"))
            {
                // Sequence 99 has no contract, so the stub answers with an error.
                var _Retorno = _Pef.LiberarViagemContratoFrete(1, 1, 99);

                Assert.False(_Retorno.Sucesso);
                // SituacaoEnvio.Item2 is the value these tests expect whenever the service reports
                // an error.
                Assert.Equal(global::Services.WS.PEF.SituacaoEnvio.Item2, _Retorno.SituacaoEnvio);
                Assert.Equal("Contrato de frete 1/1/99 não encontrado.", _Retorno.MensagemCompleta);
            }
        }

        [Fact]
        public void PEF_TagAderidaEConsultada_VoltaComPlacaESituacao()
        {
            Preparar(50);
            using (var _Pef = new PEF(null, "Application", "IxlaNorWS"))
            {
                // Adheres tag T1 for plate ABC1D23 and the favoured CPF under administrator 50.
                // The consultation below depends on this earlier call.
                Assert.True(_Pef.IncluirAdesaoTagPedagio(1, 1, 1, 1, "12345678909", "ABC1D23", "7", "T1", 50).Sucesso);

                var _Tag = _Pef.ConsultarTagPedagio(1, 1, "T1", "ABC1D23", "12345678909", 50);
                // T9 was never adhered, so its consultation fails with a message.
                var _Desconhecida = _Pef.ConsultarTagPedagio(1, 1, "T9", "ABC1D23", "12345678909", 50);

                Assert.Equal("T1|ABC1D23|ATIVA", _Tag.NumeroTag + "|" + _Tag.Placa + "|" + _Tag.Situacao);
                Assert.False(_Desconhecida.Sucesso);
                Assert.Equal("Tag T9 não aderida.", _Desconhecida.MensagemCompleta);
            }
        }

        [Fact]
        public void PEF_SemURLEDIWS_NadaChegaAoServico()
        {
            Preparar(50);
            // Replaces the null parameter object used elsewhere with one whose URLEDIWS is empty.
            var _Parametro = new Services.Maintenance.IxlaNorWS("Application", "IxlaNorWS", null) { URLEDIWS = "" };
            using (var _Pef = new PEF(_Parametro, "Application", "IxlaNorWS"))
            {
                var _Retorno = _Pef.CancelarContratoFrete(1, 1, 10, "motivo");

                // With no URL, cancelling reports the error situation with the IxlaNorWS error
                // prefix, while EnviarContratoFrete returns null instead of a result.
                Assert.Equal(global::Services.WS.PEF.SituacaoEnvio.Item2, _Retorno.SituacaoEnvio);
                Assert.StartsWith("Erro IxlaNorWS, Message:", _Retorno.MensagemCompleta);
                Assert.Null(_Pef.EnviarContratoFrete(1, 1, 10));
            }
            // The stub's contract list is still empty after both calls.
            Assert.Equal("{}", Apoio.Stub("DrateVio/EDIWS/PEF.asmx/_contratos", null));
        }
    }
}
