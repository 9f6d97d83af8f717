/*
 * Shape of a JSON batch of transportadoras: a list of TagTransportadora entries, each holding
 * razaoSocialTransportadora and cnpjTransportadora as strings.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Cadastro
{
    public class JsonEnvioTransportadora
    {
        public List<TagTransportadora> transportadoras { get; set; }
    }

    public class TagTransportadora
    {
        public string razaoSocialTransportadora { get; set; }
        public string cnpjTransportadora { get; set; }
    }
}
