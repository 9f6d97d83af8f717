/*
 * Veículo send response: an errors list typed with the Cadastro ErrosWS imported above, plus the
 * JsonEnvioVeiculo shape used for sending.
 */
using System.Collections.Generic;
using Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Cadastro;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Veiculo
{
    public class JsonRetornoEnvioVeiculo
    {
        public List<ErrosWS> erros { get; set; }
        public JsonEnvioVeiculo veiculo { get; set; }
    }
}
