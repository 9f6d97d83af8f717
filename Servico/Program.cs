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
            var _Parada = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                _Parada.Set();
            };

            var _TaltaRix = new Repositorio.Services.TaltaRix.TaltaRix("Application", "TaltaRix");
            _TaltaRix.Iniciar();
            Console.WriteLine("Servico: TaltaRix iniciado. Ctrl+C para parar.");

            var _IDEEService = new Repositorio.Services.DrareTro.ConsultarImportarDocumento("Application", "IDEEService");
            _IDEEService.Iniciar();
            Console.WriteLine("Servico: IDEEService iniciado.");

            _Parada.WaitOne();
            _TaltaRix.Parar();
            _IDEEService.Parar();
            Console.WriteLine("Servico: parado.");
        }
    }
}
