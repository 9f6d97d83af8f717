/*
 * Shape of a JSON batch of veículos: a list of TagVeiculo entries, each pairing a placa with a
 * transportadora cnpj.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Veiculo
{
    public class JsonEnvioVeiculo
    {
        public List<TagVeiculo> veiculos { get; set; }
    }

    public class TagVeiculo
    {
        public string placaVeiculo { get; set; }
        public string cnpjTransportadora { get; set; }
    }
}
