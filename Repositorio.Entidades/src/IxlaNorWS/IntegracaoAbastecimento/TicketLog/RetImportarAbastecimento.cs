/*
 * Result of a fuelling-transaction query: a success flag, the list of transactions found, and an
 * Entrada holding some of the request values. Transacao holds each fuelling's amounts, litres,
 * odometer data, vehicle, card, driver, establishment and service fields, with extra labelled
 * notes in InformacaoAdicional. Most numeric fields are nullable, but a few are not and read 0
 * when absent.
 */
using System.Collections.Generic;
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento.TicketLog
{
    public class RetImportarAbastecimento
    {
        /// <summary>
        /// Null until assigned, so a caller must tell a null list apart from an empty one.
        /// </summary>
        public List<Transacao> transacoes { get; set; }
        public Entrada entrada { get; set; }
        public bool sucesso { get; set; }
    }
    /// <summary>
    /// Nullability is mixed. quilometrosPorLitro, quilometrosRodados, valorSaldoAnterior and
    /// codigoTipoCombustivel are plain values, so a missing one reads 0, while the other numbers
    /// are nullable and stay null.
    /// </summary>
    public class Transacao
    {
        public decimal quilometrosPorLitro { get; set; }
        public long? codigoTransacao { get; set; }
        public string cor { get; set; }
        public decimal? valorTransacao { get; set; }
        /// <summary>
        /// dataTransacao is a string, like the request's date bounds.
        /// </summary>
        public string dataTransacao { get; set; }
        public int? codigoFamiliaVeiculo { get; set; }
        public string numeroCartao { get; set; }
        public string principal { get; set; }
        public string veiculoFabricante { get; set; }
        public string uf { get; set; }
        public string cnpjEstabelecimento { get; set; }
        public string segmentoVeiculo { get; set; }
        public string controlaHodometro { get; set; }
        public string grupoRestricaoVeiculo { get; set; }
        public decimal? litros { get; set; }
        public int? codigoLiberacaoRestricao { get; set; }
        public string grupoRestricaoTransacao { get; set; }
        public string descricaoSeriePOS { get; set; }
        public decimal quilometrosRodados { get; set; }
        public string numeroFrota { get; set; }
        public string responsavel { get; set; }
        public string placa { get; set; }
        public decimal valorSaldoAnterior { get; set; }
        public int? ano { get; set; }
        public long? codigoOrdemServico { get; set; }
        public string tipoCombustivel { get; set; }
        /// <summary>
        /// Null until assigned; each entry pairs a label with its text.
        /// </summary>
        public List<InformacaoAdicional> informacoesAdicionais { get; set; }
        public string nomeCidade { get; set; }
        public string numeroTerminal { get; set; }
        public int? codigoServico { get; set; }
        public string exibeMediaQuilometragem { get; set; }
        public string nomeMotorista { get; set; }
        public string nomeReduzidoEstabelecimento { get; set; }
        public string tipoFrota { get; set; }
        public string veiculoModelo { get; set; }
        public string controleDesempenho { get; set; }
        public long? codigoVeiculoCliente { get; set; }
        public int codigoTipoCombustivel { get; set; }
        public long? numeroMatriculo { get; set; }
        public decimal? quilometragemInicial { get; set; }
        public decimal? valorLitro { get; set; }
        public int? codigoUsuarioCartao { get; set; }
        public int? codigoEstabelecimento { get; set; }
        public string familiaVeiculo { get; set; }
        public decimal? quilometragem { get; set; }
        public string servico { get; set; }
        public int? codigoServicoOrdemServico { get; set; }
        public string controlaHorimetro { get; set; }
    }
    /// <summary>
    /// One extra note on a transaction, kept as the descricaoIA and labelIA strings.
    /// </summary>
    public class InformacaoAdicional
    {
        public string descricaoIA { get; set; }
        public string labelIA { get; set; }
    }
    /// <summary>
    /// Holds some of the request fields. Here codigoTipoCartao is a plain int, while
    /// EnvImportarAbastecimento holds it as int?, so an unset value reads 0 here.
    /// </summary>
    public class Entrada
    {
        public string dataTransacaoInicial { get; set; }
        public string dataTransacaoFinal { get; set; }
        public string validacao { get; set; }
        public int codigoCliente { get; set; }
        public string ordem { get; set; }
        public int codigoTipoCartao { get; set; }
        public string considerarTransacao { get; set; }
    }
}
