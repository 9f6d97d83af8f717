/*
 * Result row for an imported notificação. It has the same error and JSON-text fields as
 * retImportarInfracao, plus the notificação's ait, date, place, codes, órgão fields,
 * prazo_indicacao and screenshot.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    public class retImportarNotficacao
    {
        public string iderro { get; set; }

        /// <summary>
        /// Nullable, so an unset status is null rather than false.
        /// </summary>
        public bool? erro { get; set; }

        public string message { get; set; }

        public string jsonenvio { get; set; }

        public string jsonretorno { get; set; }

        public string placa { get; set; }

        public string renavam { get; set; }

        public string ait { get; set; }

        /// <summary>
        /// Every field except erro is a string, including dates, times and deadlines, so
        /// comparisons on them are textual unless the values are parsed first.
        /// </summary>
        public string data_infracao { get; set; }

        public string hora { get; set; }

        public string local { get; set; }

        public string municipio { get; set; }

        public string uf { get; set; }

        public string descricao { get; set; }

        public string codigo_infracao { get; set; }

        public string desdobramento { get; set; }

        public string codigo_orgao { get; set; }

        public string prazo_indicacao { get; set; }

        public string data_pesquisa { get; set; }

        public string orgao_pesquisa { get; set; }

        public string orgao_autuador { get; set; }

        public string nit { get; set; }

        public string notificacao { get; set; }

        public string screenshot { get; set; }
    }
}
