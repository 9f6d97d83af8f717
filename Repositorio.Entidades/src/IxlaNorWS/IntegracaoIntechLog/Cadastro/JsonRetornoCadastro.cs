/*
 * Response shapes for the three cadastro sends. Each one pairs a list of ErrosWS (codigo,
 * descricao) with an object of the same type used for sending, so one reply can carry errors and
 * data together.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Cadastro
{
    public class JsonRetornoEmbarcador
    {
        public List<ErrosWS> erros { get; set; }
        public JsonEnvioEmbarcador embarcador { get; set; }
    }

    public class JsonRetornoMotorista
    {
        public List<ErrosWS> erros { get; set; }
        public JsonEnvioMotorista motorista { get; set; }
    }

    public class ErrosWS
    {
        public string codigo { get; set; }
        public string descricao { get; set; }
    }

    public class JsonRetornoTransportadora
    {
        public List<ErrosWS> erros { get; set; }
        public JsonEnvioTransportadora transportadora { get; set; }
    }
}
