/*
 * Carries the status of one service, with its code, version, operating system and last run time,
 * as an item of envQueryRequest.statusservico.
 */
namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    public class envQueryRequestStatusServico
    {
        public int codigoservico { get; set; }

        public string versao { get; set; }

        public string sistemaoperacional { get; set; }

        /// <summary>
        /// "yyyy-MM-ddTHH:mm"
        /// </summary>
        public string dtultimaexecucao { get; set; }
    }
}
