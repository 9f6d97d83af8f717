/*
 * Exercises the SolriRa and ValePedagio SOAP clients end to end. Each test first calls Apoio.Stub
 * with the _reset key, opens a client in a using block and then drives one lifecycle step by step,
 * and later assertions depend on what earlier calls left behind. The SolriRa tests cover send,
 * status, cancel and an asynchronous vehicle search that reports through its Completed event. The
 * ValePedagio test covers quote, purchase, receipt and cancellation on one trip key.
 */
using System;
using System.Text;
using System.Threading;
using Services.WS.SolriRa;
using Services.WS.ValePedagio;
using Xunit;

namespace Repositorio.Tests
{
    /// <summary>
    /// Os clientes SOAP SolriRa (gerenciamento de risco) e ValePedagio contra os seus stand-ins.
    /// </summary>
    public class SoapSolriRaValePedagioTestes
    {
        [Fact]
        public void SolriRa_EnviaConsultaECancelaGerenciamentoRisco()
        {
            // Apoio.Stub is called with the _reset key before any client call, so every step below
            // starts from the state that call sets.
            Apoio.Stub("_reset", "{}");
            using (var _Cliente = new SolriRa())
            {
                RetornoWSDrateVio _Envio = _Cliente.EnviarGerenciamentoRisco(101);
                Assert.True(_Envio.Sucesso, _Envio.MensagemCompleta);
                Assert.Equal(SituacaoEnvio.Item1, _Envio.SituacaoEnvio);

                // The status query must come after the send: it is expected to read Enviado and
                // carry the same Protocolo that EnviarGerenciamentoRisco returned for key 101.
                RetornoWSDrateVio _Consulta = _Cliente.ConsultarStatusGerenciamentoRisco(101);
                Assert.Equal("Enviado", _Consulta.Situacao);
                Assert.Equal(_Envio.Protocolo, _Consulta.Protocolo);

                // The empty reason must be refused before the non-empty one succeeds. The order
                // matters because after the successful cancel the status reads Cancelado.
                Assert.False(_Cliente.CancelarGerenciamentoRisco(101, "").Sucesso);
                Assert.True(_Cliente.CancelarGerenciamentoRisco(101, "Viagem desfeita").Sucesso);
                Assert.Equal("Cancelado", _Cliente.ConsultarStatusGerenciamentoRisco(101).Situacao);

                // Key 999 was never sent, so the query must fail and report SituacaoEnvio.Item2
                // rather than Item1.
                RetornoWSDrateVio _Inexistente = _Cliente.ConsultarStatusGerenciamentoRisco(999);
                Assert.False(_Inexistente.Sucesso);
                Assert.Equal(SituacaoEnvio.Item2, _Inexistente.SituacaoEnvio);
            }
        }

        [Fact]
        public void ValePedagio_CompraReciboECancelamento()
        {
            Apoio.Stub("_reset", "{}");
            using (var _Cliente = new ValePedagio())
            {
                // The quote is read before buying so the purchase value can be compared to it. The
                // six arguments (1, 1, 1, 1, 0, 7) act as the same key in every call below.
                decimal _Valor = _Cliente.BuscarValorValePedagio(1, 1, 1, 1, 0, 7).Valor;
                RetornoValePedagio _Compra = _Cliente.Transmitir(1, 1, 1, 1, 0, 7);
                Assert.True(_Compra.Sucesso, _Compra.MensagemCompleta);
                Assert.Equal(_Valor, _Compra.Valor);
                // A second Transmitir with the same key is expected to fail, so a purchase cannot
                // be repeated.
                Assert.False(_Cliente.Transmitir(1, 1, 1, 1, 0, 7).Sucesso);

                RetornoValePedagioRecibo _Recibo = _Cliente.ObterReciboValePedagio(1, 1, 1, 1, 0, 7);
                Assert.True(_Recibo.Sucesso, _Recibo.MensagemCompleta);
                // The receipt bytes are decoded as UTF-8 and must contain the voucher number that
                // the purchase returned.
                Assert.Contains(_Compra.NumeroValePedagio, Encoding.UTF8.GetString(_Recibo.Recibo));

                RetornoValePedagio _Cancelamento = _Cliente.Cancelar(1, 1, 1, 1, 0, 7);
                Assert.True(_Cancelamento.Sucesso, _Cancelamento.MensagemCompleta);
                // After the cancel, Sincronizar reports Cancelado and the receipt can no longer be
                // obtained.
                Assert.Equal("Cancelado", _Cliente.Sincronizar(1, 1, 1, 1, 0, 7).Situacao);
                Assert.False(_Cliente.ObterReciboValePedagio(1, 1, 1, 1, 0, 7).Sucesso);
            }
        }

        [Fact]
        public void SolriRa_ChamadaAssincronaDisparaEventoCompleted()
        {
            Apoio.Stub("_reset", "{}");
            using (var _Cliente = new SolriRa())
            using (var _Concluido = new ManualResetEventSlim())
            {
                // The vehicle is registered with a lower-case plate and later searched in upper
                // case, so these assertions expect the two plates to match regardless of case.
                Assert.True(_Cliente.CadastrarVeiculo(1, 1, 5, "abc1d23", 1).Sucesso);
                PesquisarVeiculoCompletedEventArgs _Argumentos = null;
                // The handler is attached before PesquisarVeiculoAsync starts, so the completion
                // cannot be missed. It stores the event args and sets the event the test waits on.
                _Cliente.PesquisarVeiculoCompleted += (s, e) => { _Argumentos = e; _Concluido.Set(); };

                _Cliente.PesquisarVeiculoAsync(1, 1, 5, "ABC1D23", 1, "estado");

                // Waits up to 30000 ms. A false result means Completed never fired, and the test
                // fails here before it reads _Argumentos, which would still be null.
                Assert.True(_Concluido.Wait(30000));
                Assert.Null(_Argumentos.Error);
                // UserState returns the "estado" object passed to the async call. The async result
                // reads Em análise, while the later synchronous result query reads Liberado.
                Assert.Equal("estado", _Argumentos.UserState);
                Assert.Equal("Em análise", _Argumentos.Result.SituacaoPesquisa);
                Assert.Equal("Liberado", _Cliente.ConsultarResultadoPesquisaVeiculo(1, 1, 5, "ABC1D23", 1).SituacaoPesquisa);
            }
        }
    }
}
