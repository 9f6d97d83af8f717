/*
 * Filter for a fuelling-transaction query: client code, transaction date range, card, vehicle,
 * fleet, city, establishment, and sort or validation options. Only codigoCliente is a plain int.
 * The other numeric filters are nullable, so they can stay unset.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento.TicketLog
{
    public class EnvImportarAbastecimento
    {
        public int codigoCliente { get; set; }
        public int? codigoTipoCartao { get; set; }
        /// <summary>
        /// The date bounds are strings, so the caller supplies their format.
        /// </summary>
        public string dataTransacaoInicial { get; set; }
        public string dataTransacaoFinal { get; set; }
        public string numeroCartao { get; set; }
        public int? codigoServico { get; set; }
        public string descricaoModelo { get; set; }
        public string fabricanteModelo { get; set; }
        public string placa { get; set; }
        public int? codigoTipoCombustivel { get; set; }
        public int? codigoTipoFrota { get; set; }
        public string numeroFrota { get; set; }
        /// <summary>
        /// considerarTransacao, controlaHorimetro, controlaHodometro, ordem and validacao are text,
        /// not bool or enum values.
        /// </summary>
        public string considerarTransacao { get; set; }
        public string nomeCidade { get; set; }
        public int? codigoCidadeIBGE { get; set; }
        public string uf { get; set; }
        public string tipoEstabelecimento { get; set; }
        public int? codigoGrupoRestricao { get; set; }
        public string tipoFamiliaVeiculo { get; set; }
        public int? codigoFamiliaVeiculo { get; set; }
        public int? codigoResponsavel { get; set; }
        public string controlaHorimetro { get; set; }
        public string controlaHodometro { get; set; }
        public string ordem { get; set; }
        public string validacao { get; set; }
    }
}
