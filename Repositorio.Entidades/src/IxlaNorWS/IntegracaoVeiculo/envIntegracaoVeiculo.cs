/*
 * Input for a veículo integration: grupo and empresa ints, plus placa, renavam, uf and database
 * strings.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoVeiculo
{
    public class envIntegracaoVeiculo
    {
        public int grupo { get; set; }

        public int empresa { get; set; }

        public string placa { get; set; }

        public string renavam { get; set; }

        public string uf { get; set; }

        public string database { get; set; }
    }
}
