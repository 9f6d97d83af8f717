/*
 * Carries a bool retorno, a condicao string and a mensagem; retorno reads false until it is set.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_agendamentodelecaoregistro_montarcondicao
    {
        public bool retorno { get; set; }
        public string condicao { get; set; }
        public string mensagem { get; set; }
    }
}
