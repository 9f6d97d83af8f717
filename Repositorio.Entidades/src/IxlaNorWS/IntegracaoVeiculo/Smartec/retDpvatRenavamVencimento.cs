/*
 * Result of a DPVAT lookup by renavam. Val_DPVAT is a non-nullable decimal, so a missing amount
 * reads as 0, while Vencimento_DPVAT is a string.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    public class retDpvatRenavamVencimento
    {
        public string Proprietario { get; set; }

        public string Placa { get; set; }

        public string Renavam { get; set; }

        public string Tipo { get; set; }

        public string UF { get; set; }

        public decimal Val_DPVAT { get; set; }

        public string Vencimento_DPVAT { get; set; }
    }
}
