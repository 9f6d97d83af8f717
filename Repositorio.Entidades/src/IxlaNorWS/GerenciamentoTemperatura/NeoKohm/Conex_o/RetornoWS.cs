/*
 * Outcome of one call to the temperature service. It keeps the sent and received JSON text, the
 * method name, and the load and record identifiers.
 */
namespace Repositorio.Entidades.IxlaNorWS.GerenciamentoTemperatura.NeoKohm.Conexão
{
    public class retornoWS
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public string jsonEnvio { get; set; }
        public string jsonRetorno { get; set; }
        public long idGerenciamentoTemperatura { get; set; }
        public string metodo { get; set; }
        /// <summary>
        /// idCarga is text here, while idGerenciamentoTemperatura is a long.
        /// </summary>
        public string idCarga { get; set; }
    }
}
