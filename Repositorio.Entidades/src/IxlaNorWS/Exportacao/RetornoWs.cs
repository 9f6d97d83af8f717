/*
 * Result of an export operation: an error flag, a message and the log sequence text.
 */
namespace Repositorio.Entidades.IxlaNorWS.Exportacao
{
    public class RetornoWs
    {
        public bool Erro { get; set; }
        public string Mensagem { get; set; }
        public string SequenciasLog { get; set; }
    }
}
