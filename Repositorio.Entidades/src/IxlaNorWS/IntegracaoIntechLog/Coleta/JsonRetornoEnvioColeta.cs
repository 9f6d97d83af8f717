/*
 * Coleta response: a list of this namespace's own ErrosWS, a type separate from the Cadastro one,
 * plus a ColetaJson.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.Coleta
{
    public class JsonRetornoEnvioColeta
    {
        public List<ErrosWS> erros { get; set; }
        public ColetaJson Coleta { get; set; }
    }

    public class ErrosWS
    {
        public string codigo { get; set; }
        public string descricao { get; set; }
    }
}
