/*
 * Error flag and message for a fuelling-integration operation, with lower-case property names.
 */
namespace Repositorio.Entidades.IxlaNorWS.IntegracaoAbastecimento
{
    public class RetornoWS
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
    }
}
