/*
 * Runs the EDI import of simple invoices (fuel and toll) end to end. Preparar resets the stub,
 * truncates the area's tables and creates the origin folder. It then seeds programming 1, which
 * points at origin, destination and backup folders under a per-instance temp folder, plus the
 * unit, company, supplier-link, vehicle, tyre, driver and product rows the import reads. Each test
 * writes EDI files into origin, runs one pass of the PelvivioImportacao service, and checks
 * pre-invoices, errors, final invoices, payables, the vehicle and where the files went. Failed
 * validations leave the pre-invoice at status 3 with a row in pre_notafiscalsimples_erro instead
 * of a final invoice. xUnit builds a new instance per test and calls Dispose afterwards, so each
 * test's folder is removed.
 */
using System;
using System.IO;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Importação EDI de notas simples: uma passada do laço PelvivioImportacao como o início (Servico) o cria.
    /// Programação 1: abastecimento (EDI 2000) da administradora de cartões 99888777000166; posto 11222333000181;
    /// veículo ABC1234 com hodômetro 151840 e média de fábrica 2,2 km/l.
    /// </summary>
    public class PelvivioImportaNotaFiscalSimplesTestes : IDisposable
    {
        /// <summary>
        /// Card administrator CNPJ. It is the default programming supplier, the vehicle owner and
        /// the key that maps product code DS10 to product 800.
        /// </summary>
        private const string Cartao = "99888777000166";
        /// <summary>
        /// Station CNPJ written in each 200 record. The import expects it in cadastro.
        /// </summary>
        private const string Posto = "11222333000181";
        /// <summary>
        /// A new GUID folder per test instance keeps each test's files apart.
        /// </summary>
        private readonly string _Pasta = Path.Combine(Path.GetTempPath(), "nfsimples-" + Guid.NewGuid().ToString("N"));

        private string Origem => Path.Combine(_Pasta, "origem");
        private string Destino => Path.Combine(_Pasta, "destino");
        private string Backup => Path.Combine(_Pasta, "backup");

        public void Dispose()
        {
            if (Directory.Exists(_Pasta))
                Directory.Delete(_Pasta, true);
        }

        #region Apoio
        /// <summary>
        /// Builds a 000 header with the interchange id and one 200 record. The record holds
        /// station, invoice number, emission date, plate, odometer, product code DS10, quantity
        /// 250.5, unit price 6.19 and total 1550.60 (250.5 × 6.19 = 1550.595, rounded). The default
        /// odometer 152340 is 500 km above the vehicle's 151840.
        /// </summary>
        private static string Edi2000(string pIntercambio, int pNumero = 4521, string pHodometro = "152340") =>
            "000;" + pIntercambio + ";05122026\n200;" + Posto + ";" + pNumero + ";05122026;ABC1234;" + pHodometro + ";DS10;250.5;6.19;1550.60\n";

        /// <summary>Zera as tabelas da área e grava programação, parâmetros, fornecedor, veículo, motorista e produto.</summary>
        private void Preparar(int pTipoImportacao = 1, int pCodigoEdi = 2000, string pCnpj = Cartao)
        {
            Apoio.Stub("_reset", "{}");
            Apoio.Valor(@"TRUNCATE public.ediprogramacao, public.ediprogramacao_log, public.ediprocessado, public.pre_notafiscalsimples,
                public.pre_notafiscalsimples_item, public.pre_notafiscalsimples_erro, public.unidade_parametro, public.empresa_parametro,
                public.cadastro_vinculo_parametrotipodocumento, public.cadastro_vinculo_parametro, public.cadastro, public.veiculo,
                public.veiculo_pneu, public.veiculo_motorista, public.produto, public.produto_clifor_fornecedor, public.produto_agrupamento,
                public.empresa_configuracao, public.notafiscalentrada, public.notafiscalsimples, public.notafiscalsimples_item,
                public.contapagar, public.planoconta_habilitado_centrocusto, manutencao.logservico");
            // Only origin is created. The destination and backup asserts find the files there, so
            // the import creates those folders itself.
            Directory.CreateDirectory(Origem);
            // Programming 1 binds import type, supplier CNPJ and EDI code to the three folders,
            // with the active flag 1 and user 7.
            Apoio.Valor(string.Format(@"INSERT INTO public.ediprogramacao (sequencia, grupo, empresa, filial, unidade, descricao, tipoimportacao, cnpjcpfcodigo,
                codigoedi, origemimportacao, diretorioorigemimportacao, diretoriodestino, diretoriobackup, ativoinativo, usuarioimportacao, removercabecalho)
                VALUES (1, 1, 1, 1, 1, 'CTF', {0}, '{1}', {2}, 1, '{3}', '{4}', '{5}', 1, 7, 0)", pTipoImportacao, pCnpj, pCodigoEdi, Origem, Destino, Backup));
            // The asserts show where values come from: unidade_parametro's 40, 3 and 5 appear as
            // document type, payment condition and sequence differentiator.
            // cadastro_vinculo_parametro gives 30 days to the due date. The tipodocumento row
            // gives the toll product 900, group 9, subgroup 91 and reduzido 3301.
            // empresa_parametro gives payable reduzido 2101. Centre of cost 55 is enabled only for
            // reduzido 3300.
            Apoio.Valor(@"INSERT INTO public.unidade_parametro VALUES (1, 1, 1, 1, 40, 3, 5);
                INSERT INTO public.empresa_parametro (grupo, empresa, tipodocumento, buscarmotorista, utilizarcentrocustoedictf, valorutilizaredictf, reduzido1)
                    VALUES (1, 1, 40, 1, 1, 1, 2101);
                INSERT INTO public.cadastro_vinculo_parametro VALUES (1, 1, '" + pCnpj + @"', 1, 30);
                INSERT INTO public.cadastro_vinculo_parametrotipodocumento VALUES (1, 1, '" + pCnpj + @"', 1, 40, 2, 900, 9, 91, 1, 3301, 77);
                INSERT INTO public.cadastro (codigo, razaosocial, optantesimples, exibirbrowsecadastro, exportaacima50porcento, classificacao, tipocontabancaria)
                    VALUES ('" + Posto + @"', 'POSTO DA ESTRADA', 0, 1, 0, 1, 0);
                INSERT INTO public.veiculo (placa, tipoveiculo, tipofrota, proprietario, filial, centrocusto, mediaconsumofabrica, hodometro)
                    VALUES ('ABC1234', 'CAV', 1, '" + Cartao + @"', 1, 55, 2.2, 151840);
                INSERT INTO public.veiculo_pneu VALUES ('ABC1234', 'F-01', 1000, NULL);
                INSERT INTO public.veiculo_motorista VALUES (1, 1, 'ABC1234', '12345678909', now());
                INSERT INTO public.produto_clifor_fornecedor VALUES (1, 1, '" + Cartao + @"', 'DS10', 800);
                INSERT INTO public.produto_agrupamento VALUES (1, 1, 800, 8, 81, 3300, NULL, 1);
                INSERT INTO public.planoconta_habilitado_centrocusto VALUES (1, 1, 3300, 55);");
        }

        private void Arquivo(string pNome, string pConteudo)
        {
            // Written straight into origin, where the pass looks for files.
            File.WriteAllText(Path.Combine(Origem, pNome), pConteudo);
        }

        /// <summary>Uma passada do laço de importação EDI, com o serviço como o início o cria.</summary>
        private static void Passada()
        {
            // Built as the service start builds it. ProcessarImportacaoEdi false and bNonStop true
            // are set so ExecutarProcedimentoImportarEdi makes the single pass the tests rely on.
            var _Servico = new Services.PelvivioImportEdi.PelvivioImportacao("Application", "PelvivioImportacao");
            _Servico.ParametroSistema.ProcessarImportacaoEdi = false;
            _Servico.bNonStop = true;
            _Servico.ExecutarProcedimentoImportarEdi();
        }

        /// <summary>
        /// Joins all error messages with " | " in id order. The result is SQL NULL when there are
        /// none.
        /// </summary>
        private static object Erros() => Apoio.Valor("SELECT string_agg(mensagem, ' | ' ORDER BY id) FROM public.pre_notafiscalsimples_erro");
        #endregion Apoio

        [Fact]
        public void Edi2000_ViraPreNotaENotaComItemContaAPagarEVeiculo()
        {
            Preparar();
            Arquivo("ctf1.txt", Edi2000("INTERC-1"));

            Passada();

            // pré-nota do arquivo, com prazo, motorista, frota e produto dos parâmetros
            Assert.Equal("11222333000181|4521|ABC1234|152340|250.5|1550.60|5|3|2|12345678909|2",
                Apoio.Valor("SELECT concat_ws('|', fornecedor, numero, veiculo, marcador, quantidadetotalcombustivel, valortotal, diferenciadorsequencia, condicaopagamento, formapagamento, motorista, status) FROM public.pre_notafiscalsimples"));
            // Product 800 with group 8, subgroup 81 and reduzido 3300 comes from
            // produto_clifor_fornecedor (DS10 for the card CNPJ) and produto_agrupamento. Centre
            // 55 is the vehicle's.
            Assert.Equal("800|8|81|3300|55", Apoio.Valor("SELECT concat_ws('|', produto, grupoproduto, subgrupoproduto, reduzido, centrocusto) FROM public.pre_notafiscalsimples_item"));
            // nota e item, com quilometragem e consumo; conta a pagar em 30 dias; hodômetro e pneus do veículo
            Assert.Equal("1|40|500|1.9960|1|152340", Apoio.Valor("SELECT concat_ws('|', sequencia, tipodocumento, kmpercorrido, mediaconsumo, semaforo, marcador) FROM public.notafiscalsimples WHERE grupo = 1 AND diferenciadorsequencia = 5"));
            // The item repeats the file's quantity, unit price and total, with the same payment
            // form 2 as the pre-invoice.
            Assert.Equal("800|250.5|6.19|1550.60|2", Apoio.Valor("SELECT concat_ws('|', produto, quantidade, valorunitario, valortotal, formapagamento) FROM public.notafiscalsimples_item WHERE sequencia = 1"));
            // The payable's due date is 30 days after the emission date read from the file, and
            // reduzido 2101 comes from empresa_parametro.
            Assert.Equal("11222333000181|1550.60|2026-12-05|2027-01-04|2101", Apoio.Valor("SELECT concat_ws('|', fornecedor, valor, dtemissao::date, dtvencimento::date, reduzido) FROM public.contapagar"));
            // The file's 152340 becomes the vehicle odometer. The 500 km run (152340 − 151840)
            // gives the invoice's kmpercorrido 500, its mediaconsumo 500 / 250.5 = 1.9960, and the
            // tyre's kmrodado 1000 + 500 = 1500.
            Assert.Equal("152340|1500", Apoio.Valor("SELECT concat_ws('|', v.hodometro, p.kmrodado) FROM public.veiculo v JOIN public.veiculo_pneu p ON p.veiculo = v.placa"));
            // intercâmbio registrado e arquivo levado ao destino
            Assert.Equal("INTERC-1|ctf1.txt", Apoio.Valor("SELECT identificadorintercambio || '|' || nomearquivo FROM public.ediprocessado"));
            // The file is moved, not copied: it is in destination and gone from origin.
            Assert.True(File.Exists(Path.Combine(Destino, "ctf1.txt")) && !File.Exists(Path.Combine(Origem, "ctf1.txt")));
        }

        [Fact]
        public void Edi2010_PedagioViraPreNotaDoFornecedorDaProgramacaoUmaVezSo()
        {
            // a nota traz o CNPJ da concessionária; o fornecedor é o CNPJ da programação
            const string Pedagio = "201;02333444000155;98001;06122026;ABC1234;23.40;PRACA JACAREI KM 165\n";
            // Import type 2 with EDI code 2010 and a different programming CNPJ. The pre-invoice
            // supplier is that CNPJ, not the concessionaire's in the 201 record.
            Preparar(2, 2010, "44555666000199");
            // Enables centre 55 for reduzido 3301, the toll product's account. The base setup only
            // enables 3300.
            Apoio.Valor("INSERT INTO public.planoconta_habilitado_centrocusto VALUES (1, 1, 3301, 55)");
            Arquivo("pedagio.txt", "000;PED-77;06122026\n" + Pedagio);
            Passada();
            // The same toll record comes again in a second file with a new interchange id, so only
            // the invoice-number check can stop it.
            Arquivo("pedagio2.txt", "000;PED-78;07122026\n" + Pedagio);

            Passada();

            Assert.Equal("44555666000199|98001|23.40|40", Apoio.Valor("SELECT concat_ws('|', fornecedor, numero, valortotal, tipodocumento) FROM public.pre_notafiscalsimples"));
            Assert.Equal("900|9|91|3301|PRACA JACAREI KM 165", Apoio.Valor("SELECT concat_ws('|', produto, grupoproduto, subgrupoproduto, reduzido, complementodescricaoproduto) FROM public.pre_notafiscalsimples_item"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.pre_notafiscalsimples_erro"));
            // One final invoice. The second pass logs number 98001 as already imported instead of
            // raising an error.
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.notafiscalsimples"));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.ediprogramacao_log WHERE mensagem LIKE 'Nota número: 98001 %já importada'"));
        }

        [Fact]
        public void ImportaCTF_CopiaArquivosParaBackup()
        {
            Preparar();
            Arquivo("ctf2.txt", Edi2000("INTERC-2"));

            // Calling ImportaCTF directly, outside the pass, copies the file to backup and leaves
            // the original in origin.
            new Services.PelvivioImportaNotaFiscalSimples.PelvivioImportaNotaFiscalSimples().ImportaCTF();

            Assert.Equal(Edi2000("INTERC-2"), File.ReadAllText(Path.Combine(Backup, "ctf2.txt")));
            Assert.True(File.Exists(Path.Combine(Origem, "ctf2.txt")));
        }

        [Fact]
        public void IntercambioJaImportado_ArquivoIgnorado()
        {
            Preparar();
            // Registers interchange INTERC-3 under another file name. The file is still skipped,
            // so the check matches on the interchange id.
            Apoio.Valor("INSERT INTO public.ediprocessado (sequencia, identificadorintercambio, nomearquivo, dtinc) VALUES (1, 'INTERC-3', 'antigo.txt', now())");
            Arquivo("ctf3.txt", Edi2000("INTERC-3"));

            Passada();

            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.pre_notafiscalsimples"));
            Assert.Equal("Arquivo: ctf3.txt já importado", Apoio.Valor("SELECT mensagem FROM public.ediprogramacao_log"));
        }

        [Fact]
        public void ParametroDaUnidadeAusente_GravaErroEPreNotaComErro()
        {
            Preparar();
            // Without unit parameters, the import logs the error with key 1/1/1/1, the group,
            // company, branch and unit seeded above.
            Apoio.Valor("TRUNCATE public.unidade_parametro");
            Arquivo("ctf4.txt", Edi2000("INTERC-4"));

            Passada();

            Assert.Equal("Parametros da unidade não definido para a GEFU: 1/1/1/1", Erros());
            Assert.Equal(3, (int)Apoio.Valor("SELECT status FROM public.pre_notafiscalsimples"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.notafiscalsimples"));
        }

        [Fact]
        public void FornecedorNaoCadastrado_GravaErroNaPreNota()
        {
            Preparar();
            // Without the station in cadastro the supplier check fails. The expected message keeps
            // its trailing space.
            Apoio.Valor("TRUNCATE public.cadastro");
            Arquivo("ctf5.txt", Edi2000("INTERC-5"));

            Passada();

            Assert.Equal("Fornecedor: " + Posto + " não cadastrado ", Erros());
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.pre_notafiscalsimples p JOIN public.pre_notafiscalsimples_erro e ON e.idnota = p.id WHERE p.status = 3"));
        }

        [Fact]
        public void VeiculoNaoCadastrado_PreNotaComErroEAsSeguintesGravadas()
        {
            Preparar();
            // The first record has unknown plate XYZ9999 and number 4600, and the second is the
            // usual record from Edi2000. The bad record does not stop the next one, and both
            // pre-invoices are kept.
            Arquivo("ctf11.txt", "000;INTERC-11;05122026\n200;" + Posto + ";4600;05122026;XYZ9999;152340;DS10;10;6.19;61.90\n"
                + Edi2000("INTERC-11").Split('\n')[1] + "\n");

            Passada();

            Assert.Equal("Veículo: XYZ9999 não cadastrado ", Erros());
            Assert.Equal("4521,4600", Apoio.Valor("SELECT string_agg(numero::text, ',' ORDER BY numero) FROM public.pre_notafiscalsimples"));
        }

        [Fact]
        public void CentroDeCustoNaoHabilitado_NotaEContaAPagarNaoGeradas()
        {
            Preparar();
            // With no enabled centres, centre 55 fails for the product's reduzido, so neither
            // invoice nor payable is written.
            Apoio.Valor("TRUNCATE public.planoconta_habilitado_centrocusto");
            Arquivo("ctf12.txt", Edi2000("INTERC-12"));

            Passada();

            Assert.Equal("Centro de Custo 55 não habilitado para o Reduzido ", Erros());
            Assert.Equal(3, (int)Apoio.Valor("SELECT status FROM public.pre_notafiscalsimples"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.notafiscalsimples UNION ALL SELECT 1 FROM public.contapagar"));
        }

        [Fact]
        public void NotaJaCadastradaEmNotaDeEntrada_Recusada()
        {
            Preparar();
            // An ordinary entry invoice from the same station with number 4521 already exists, so
            // the simple invoice is refused. empresa_configuracao is seeded with it.
            Apoio.Valor("INSERT INTO public.empresa_configuracao VALUES (1, 1, 1); INSERT INTO public.notafiscalentrada VALUES (1, 1, 1, 1, 1, 10, '" + Posto + "', 4521, '2026-12-05')");
            Arquivo("ctf6.txt", Edi2000("INTERC-6"));

            Passada();

            Assert.Equal("Nota fiscal de entrada simplificada do Fornecedor: " + Posto + " e Número: 4521 já cadastrada em nota fiscal de entrada normal.", Erros());
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.notafiscalsimples"));
        }

        [Fact]
        public void NotaJaImportadaEmOutroArquivo_NaoRepete()
        {
            Preparar();
            Arquivo("ctf7.txt", Edi2000("INTERC-7"));
            Passada();
            // A second file with a new interchange but the same invoice 4521 is logged as already
            // imported, so one pre-invoice remains.
            Arquivo("ctf8.txt", Edi2000("INTERC-8"));

            Passada();

            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.pre_notafiscalsimples"));
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.ediprogramacao_log WHERE mensagem LIKE 'Nota número: 4521 %já importada'"));
        }

        [Fact]
        public void ContabilidadeBloqueada_NotaNaoGerada()
        {
            Preparar();
            // A lock date later than the invoice's emission date rejects it, and the message
            // quotes both dates.
            Apoio.Valor("UPDATE public.empresa_parametro SET dtbloqueiocontabilidade = '2026-12-31'");
            Arquivo("ctf9.txt", Edi2000("INTERC-9"));

            Passada();

            Assert.Equal("Contabilidade bloqueada até 31/12/2026: nota com emissão em 05/12/2026 não pode ser incluída.", Erros());
            Assert.Equal(3, (int)Apoio.Valor("SELECT status FROM public.pre_notafiscalsimples"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.notafiscalsimples UNION ALL SELECT 1 FROM public.contapagar"));
        }

        [Fact]
        public void HodometroMaiorQueNotaPosterior_NotaNaoGerada()
        {
            Preparar();
            // An existing invoice for the same vehicle, dated after the file's invoice, records
            // odometer 152000. That is lower than the 152340 in the file.
            Apoio.Valor(@"INSERT INTO public.notafiscalsimples (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, tipodocumento, numero, veiculo,
                dtemissao, dtentrada, dtinc, codigousuario, semaforo, marcador) VALUES (1, 1, 1, 1, 9, 1, 40, 777, 'ABC1234', '2026-12-08', '2026-12-08', now(), 7, 1, 152000)");
            Arquivo("ctf10.txt", Edi2000("INTERC-10"));

            Passada();

            // Only the invoice seeded above remains, and no payable is written.
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM public.notafiscalsimples"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM public.contapagar"));
            // The pre-invoice keeps status 1, not 3, and Erros is not checked here.
            Assert.Equal(1, (int)Apoio.Valor("SELECT status FROM public.pre_notafiscalsimples"));
            // The vehicle keeps its 151840 odometer, so the file's reading was not applied.
            Assert.Equal(151840, (int)Apoio.Valor("SELECT hodometro FROM public.veiculo"));
        }
    }
}
