/*
 * Request body for a Smartec veículo lookup, carrying database, renavam, tipo and token as
 * strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo.Smartec
{
    public class envConsultaVeiculo
    {
        public string database { get; set; }
        public string renavam { get; set; }
        public string tipo { get; set; }
        public string token { get; set; }
    }
}
