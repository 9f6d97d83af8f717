/*
 * Programação de embarque response: only an errors list, typed with this namespace's own ErrosWS.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.IntegracaoIntechLog.ProgramacaoEmbarque
{
    public class RetEnvioProgramacaoEmbarque
    {
        public List<ErrosWS> erros { get; set; }
    }

    public class ErrosWS
    {
        public string codigo { get; set; }
        public string descricao { get; set; }
    }
}
