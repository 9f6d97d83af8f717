/*
 * Holds an error flag, a message and the ocorrencias payload as one unparsed string.
 */
namespace Repositorio.Entidades.Funcoes
{
    public class fnc_ocorrencia_processar_integracaofusion
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string ocorrencias { get; set; }
    }
}
