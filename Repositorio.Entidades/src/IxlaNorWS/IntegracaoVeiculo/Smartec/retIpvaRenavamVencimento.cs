/*
 * Result of an IPVA lookup by renavam. It holds Proprietario and vehicle data, five numbered
 * installments each paired with a due-date string, and two single-payment values that each have
 * their own date.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    public class retIpvaRenavamVencimento
    {
        public string Proprietario { get; set; }

        public string Placa { get; set; }

        public string Renavam { get; set; }

        public string Tipo { get; set; }

        public string UF { get; set; }

        /// <summary>
        /// Amounts are non-nullable decimals, so an installment that the reply omits reads as 0 and
        /// looks the same as a real zero.
        /// </summary>
        public decimal Cota1 { get; set; }

        public string Vencimento_Cota1 { get; set; }

        public decimal Cota2 { get; set; }

        public string Vencimento_Cota2 { get; set; }

        public decimal Cota3 { get; set; }

        public string Vencimento_Cota3 { get; set; }

        public decimal Cota4 { get; set; }

        public string Vencimento_Cota4 { get; set; }

        public decimal Cota5 { get; set; }

        public string Vencimento_Cota5 { get; set; }

        public decimal Cota_Unica_Desconto { get; set; }

        public string Vencimento_Cota_Unica_Desconto { get; set; }

        public decimal Cota_Unica_Sem_Desconto { get; set; }

        public string Vencimento_Cota_Unica_Sem_Desconto { get; set; }
    }
}
