/*
 * Bank account for a Favorecido: bank number, branch and branch digit, account number and
 * TipoConta.
 */
namespace Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary
{
    public class ContaBancaria
    {
        public int banco { get; set; }
        public string agencia { get; set; }
        public string agenciaDigito { get; set; }
        public string numero { get; set; }
        public TipoConta tipoConta { get; set; }
    }
}
