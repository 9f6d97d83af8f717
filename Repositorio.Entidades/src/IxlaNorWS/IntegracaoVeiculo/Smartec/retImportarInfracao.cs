/*
 * Result row for an imported infração. It holds the JSON text that was sent and returned and the
 * error status, alongside one infração's placa, renavam, codes, dates, amounts, place, órgão
 * fields, boleto and extrato.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    public class retImportarInfracao
    {
        public string iderro { get; set; }

        /// <summary>
        /// erro is nullable, so an unset status (null) is distinct from false.
        /// </summary>
        public bool? erro { get; set; }

        public string message { get; set; }

        public string jsonenvio { get; set; }

        public string jsonretorno { get; set; }

        public string placa { get; set; }

        public string renavam { get; set; }

        public string servico { get; set; }

        public string descricao { get; set; }

        public string reincidencia_nic { get; set; }

        public string codigo_infracao { get; set; }

        public string desdobramento { get; set; }

        /// <summary>
        /// The date, due date and hour of the infração are strings that nothing here parses.
        /// </summary>
        public string data_infracao { get; set; }

        public string vencimento_infracao { get; set; }

        /// <summary>
        /// The three amounts are nullable decimals, so a missing value stays null rather than
        /// becoming 0, and any sum over them must handle null.
        /// </summary>
        public decimal? valor_a_pagar { get; set; }

        public decimal? valor_com_desconto { get; set; }

        public decimal? desconto_perdido { get; set; }

        public string hora_infracao { get; set; }

        public string local_infracao { get; set; }

        public string municipio { get; set; }

        public string guia { get; set; }

        public string ait { get; set; }

        public string codigo_orgao { get; set; }

        public string orgao { get; set; }

        public string ait_originaria { get; set; }

        public string data_pesquisa { get; set; }

        public string boleto { get; set; }

        public string extrato { get; set; }
    }
}
