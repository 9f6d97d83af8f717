/*
 * Error flag and message for a temperature-management operation.
 */
namespace Repositorio.Entidades.IxlaNorWS.GerenciamentoTemperatura
{
    public class RetornoWS
    {
        public bool Erro { get; set; }
        public string Mensagem { get; set; }
    }
}
