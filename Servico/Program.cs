/*
 * Starts four services, each built with "Application" and its own name and launched with Iniciar,
 * then blocks the main thread on a shared event until Ctrl+C sets it, and finally calls Parar on
 * each service in the order they were started.
 */
using System;
using System.Threading;

namespace Servico
{
    /// <summary>
    /// Início do programa: cria os serviços, liga os seus laços e roda até ser parado (Ctrl+C ou fim do processo).
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // Created unsignaled, so the wait further down blocks until the Ctrl+C handler sets
            // it.
            var _Parada = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                // Cancelling the default termination keeps the process alive so that Main can
                // resume and stop the services cleanly.
                e.Cancel = true;
                _Parada.Set();
            };

            var _TaltaRix = new Repositorio.Services.TaltaRix.TaltaRix("Application", "TaltaRix");
            _TaltaRix.Iniciar();
            Console.WriteLine("Servico: TaltaRix iniciado. Ctrl+C para parar.");
            var _PelvivioImportacao = new Repositorio.Services.PelvivioImportEdi.PelvivioImportacao("Application", "PelvivioImportacao");
            _PelvivioImportacao.Iniciar();
            Console.WriteLine("Servico: PelvivioImportacao (importação EDI) iniciado.");

            var _GerarDocumentoAutomatico = new Repositorio.Services.GerarDocumentoAutomatico.GerarDocumentoAutomatico("Application", "GerarDocumentoAutomatico");
            _GerarDocumentoAutomatico.Iniciar();
            Console.WriteLine("Servico: GerarDocumentoAutomatico iniciado.");

            var _IDEEService = new Repositorio.Services.DrareTro.ConsultarImportarDocumento("Application", "IDEEService");
            _IDEEService.Iniciar();
            Console.WriteLine("Servico: IDEEService iniciado.");

            // Only the Ctrl+C handler in this method sets this event.
            _Parada.WaitOne();
            _TaltaRix.Parar();
            _PelvivioImportacao.Parar();
            _GerarDocumentoAutomatico.Parar();
            _IDEEService.Parar();
            Console.WriteLine("Servico: parado.");
        }
    }
}
