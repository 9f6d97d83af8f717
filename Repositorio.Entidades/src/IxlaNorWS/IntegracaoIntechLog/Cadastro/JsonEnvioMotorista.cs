/*
 * Shape of a JSON batch of motoristas: a list of TagMotorista entries, each with only a cpf and a
 * name as strings.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Cadastro
{
    public class JsonEnvioMotorista
    {
        public List<TagMotorista> motoristas { get; set; }
    }

    public class TagMotorista
    {
        public string cpfMotorista { get; set; }
        public string nomeMotorista { get; set; }
    }
}
