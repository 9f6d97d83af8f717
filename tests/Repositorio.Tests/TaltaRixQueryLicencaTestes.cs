/*
 * Checks the TaltaRix remote query, old-file removal and license routines. Each routine runs
 * inside Apoio.Passada, or is called directly with its flag cleared. The requests the service
 * sends are read back from Apoio.Stub keys under telnetointegra, and Resultados parses the posted
 * query results into dictionaries. The query test needs its two passes in order: the first
 * registers the client id, and the queued query in the second pass must carry that id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Os laços do TaltaRix.QueryRemocaoLicenca.cs e TaltaRix.ConsultarNovasLicenca.cs: consultas remotas, remoção de arquivos antigos e licenças.
    /// </summary>
    public class TaltaRixQueryLicencaTestes
    {
        /// <summary>
        /// One serializer shared by every test, used only by Resultados.
        /// </summary>
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        /// <summary>
        /// Calls Apoio.Stub on telnetointegra/_results with null and parses the returned text as a
        /// list of JSON objects, one per posted result.
        /// </summary>
        private static List<Dictionary<string, object>> Resultados() =>
            Json.Deserialize<List<Dictionary<string, object>>>(Apoio.Stub("telnetointegra/_results", null));

        /// <summary>
        /// Adds one active matriz filial with grupo, empresa and codigo 1. Its CNPJ is the one the
        /// registration request is expected to carry.
        /// </summary>
        private static void PrepararFilial() =>
            Apoio.Valor("INSERT INTO public.filial (grupo, empresa, codigo, cnpj, matriz, ativoinativo) VALUES (1, 1, 1, '11222333000181', 1, 1)");

        [Fact]
        public void ProcessarQuery_RegistraClienteERodaConsultaPaginada()
        {
            Apoio.Preparar();
            PrepararFilial();
            // A null idclientepraxiointegra sends the first pass down the registration path.
            Apoio.Valor("UPDATE public.aboutjetclass SET idclientepraxiointegra = NULL");
            // The stubbed interval 7 is what the second pass is expected to return and store in
            // intervaloverificaquerypendente.
            Apoio.Stub("telnetointegra/_intervalo", "7");
            var _TaltaRix = Apoio.NovoTaltaRix();

            // 1ª passada: sem cliente, registra-se pelo CNPJ da matriz
            Apoio.Passada(_TaltaRix, (t, l, a) => _TaltaRix.ProcessarQuery(t, l, a));
            // The id written by registration is read back, and it must appear in the _clientes
            // request next to the matriz CNPJ.
            object _IdCliente = Apoio.Valor("SELECT idclientepraxiointegra FROM public.aboutjetclass");
            Assert.Contains("\"idcliente\":" + _IdCliente + ",\"cnpj\":[\"11222333000181\"]", Apoio.Stub("telnetointegra/_clientes", null));

            // 2ª passada: roda a consulta enfileirada, 5 linhas em páginas de 2
            Apoio.Stub("telnetointegra/_queries", "{\"idcliente\":" + _IdCliente + ",\"sql\":\"select n from generate_series(1, 5) n\",\"paginar\":1,\"quantidaderegistropagina\":2,\"timeout\":30}");
            int _Minutos = 0;
            Apoio.Passada(_TaltaRix, (t, l, a) => _Minutos = _TaltaRix.ProcessarQuery(t, l, a));

            var _Paginas = Resultados();
            // The first two pages carry situacao 4 and the last page carries 2, with pages
            // numbered from 1.
            Assert.Equal(new[] { 4, 4, 2 }, _Paginas.Select(x => (int)x["situacao"]));
            Assert.Equal(new[] { 1, 2, 3 }, _Paginas.Select(x => (int)x["pagina"]));
            // Each page's rows travel as Base64-encoded UTF-8 JSON. Page 3 decodes to the single
            // row n = 5.
            Assert.Equal("[{\"n\":5}]", Encoding.UTF8.GetString(Convert.FromBase64String((string)_Paginas[2]["jsonresultadoquery"])));
            // ProcessarQuery returns the stubbed interval, and the same 7 is stored in
            // aboutjetclass.
            Assert.Equal(7, _Minutos);
            Assert.Equal(7, (int)Apoio.Valor("SELECT intervaloverificaquerypendente FROM public.aboutjetclass"));
        }

        [Fact]
        public void ProcessarQuery_ConsultaComErroInformaSituacao3()
        {
            Apoio.Preparar();
            // The client id is set up front so that it matches the queued query, which names
            // client 40.
            Apoio.Valor("UPDATE public.aboutjetclass SET idclientepraxiointegra = 40");
            // paginar 0 asks for a single unpaged result. The missing table makes the query fail.
            Apoio.Stub("telnetointegra/_queries", "{\"idcliente\":40,\"sql\":\"select * from tabela_inexistente\",\"paginar\":0,\"quantidaderegistropagina\":0,\"timeout\":30}");
            var _TaltaRix = Apoio.NovoTaltaRix();

            Apoio.Passada(_TaltaRix, (t, l, a) => _TaltaRix.ProcessarQuery(t, l, a));

            var _Resultado = Resultados().Single();
            // A failed query posts one result with situacao 3 and a message naming the table. The
            // message must not contain a Password= fragment, so connection details stay out of
            // what is sent.
            Assert.Equal(3, (int)_Resultado["situacao"]);
            Assert.Contains("tabela_inexistente", (string)_Resultado["mensagemerro"]);
            Assert.DoesNotContain("Password=", (string)_Resultado["mensagemerro"]);
        }

        [Fact]
        public void RemoverArquivoAntigo_RemoveConteudosAntigosEMantemRecentes()
        {
            Apoio.Preparar();
            // Row 1 of each table is dated 200 days ago and row 2 is current. Both exports have
            // situacao 2 and bloqueado 2.
            Apoio.Valor(@"TRUNCATE arquivo.exportacaoarquivo, arquivo.exportacaoarquivo_arquivobinario CASCADE;
                INSERT INTO arquivo.exportacaoarquivo (id, bloqueado, emailfinalidadeenvio, situacao, dtinc, dtenvio) VALUES
                    (1, 2, 1, 2, now() - interval '200 days', now() - interval '200 days'),
                    (2, 2, 1, 2, now(), now());
                INSERT INTO arquivo.exportacaoarquivo_arquivobinario (id, situacao, idexportacaoarquivo, tipoarmazenamento, tipoarquivo, conteudoarquivo, dtinc) VALUES
                    (1, 1, 1, 1, 1, 'antigo', now() - interval '200 days'),
                    (2, 1, 2, 1, 1, 'recente', now())");
            var _TaltaRix = Apoio.NovoTaltaRix();
            _TaltaRix.ParametroSistema.ProcessarRemoverArquivosAntigos = false;

            // Runs once directly. The flag cleared above ends the procedure after this pass.
            _TaltaRix.ExecutarProcedimentoRemoverArquivoAntigo();

            // Only the 200-day-old binary has its conteudoarquivo cleared to NULL. The current one
            // keeps its content.
            Assert.Equal(DBNull.Value, Apoio.Valor("SELECT conteudoarquivo FROM arquivo.exportacaoarquivo_arquivobinario WHERE id = 1"));
            Assert.NotEqual(DBNull.Value, Apoio.Valor("SELECT conteudoarquivo FROM arquivo.exportacaoarquivo_arquivobinario WHERE id = 2"));
        }

        [Fact]
        public void VerificarLicenca_RecusaEGravadaENadaLicenciado()
        {
            Apoio.Preparar();
            PrepararFilial();
            // Client 40, product 10, and license 1 with situacao 1, token token-antigo and a
            // validity 30 days ahead.
            Apoio.Valor(@"UPDATE public.aboutjetclass SET idclientepraxiointegra = 40;
                INSERT INTO manutencao.produtodistribuicao (id, nome, tipolicenca, ativo, dtinc) VALUES (10, 'Integra Web', 1, 1, now());
                INSERT INTO manutencao.produtodistribuicao_licenca (id, idproddist, situacao, token, validade, dtinc)
                    VALUES (1, 10, 1, 'token-antigo', now() + interval '30 days', now())");
            var _TaltaRix = Apoio.NovoTaltaRix();

            // Both license routines share one pass: the new-license query runs first and the
            // verification second, so the verification sees what the query left.
            Apoio.Passada(_TaltaRix, (t, l, a) =>
            {
                _TaltaRix.ProcessarConsultarNovasLicenca(t, l, a);
                _TaltaRix.ProcessarVerificarLicenca(t, l, a);
            });

            // The license request must ask for available licenses and token validation.
            Assert.Contains("\"retornarlicencadisponivel\":1,\"validartoken\":1", Apoio.Stub("telnetointegra/_licencas", null));
            // The refusal is logged once with Erro Consultar licença. in its context. License 1
            // moves to SituacaoLicencaNaoAutorizada, and no license ends at
            // SituacaoLicencaAutorizada.
            Assert.Equal(1, Apoio.Contar("SELECT 1 FROM manutencao.logservico WHERE contexto LIKE '%Erro Consultar licença.%'"));
            Assert.Equal(Services.TaltaRix.TaltaRix.SituacaoLicencaNaoAutorizada, (int)Apoio.Valor("SELECT situacao FROM manutencao.produtodistribuicao_licenca WHERE id = 1"));
            Assert.Equal(0, Apoio.Contar("SELECT 1 FROM manutencao.produtodistribuicao_licenca WHERE situacao = " + Services.TaltaRix.TaltaRix.SituacaoLicencaAutorizada));
        }
    }
}
