using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Repositorio.Util
{
    /// <summary>
    /// As threads dos laços de um serviço: cada laço corre numa thread de fundo com o nome do seu método.
    /// </summary>
    public class ControleLacos
    {
        private readonly List<Thread> _Threads = new List<Thread>();

        public void Iniciar(params ThreadStart[] pLacos)
        {
            foreach (var _Laco in pLacos)
            {
                // Background threads do not hold the process open, so a loop still running when
                // the wait in Parar ends is cut off at exit.
                var _Thread = new Thread(_Laco) { IsBackground = true, Name = _Laco.Method.Name };
                _Threads.Add(_Thread);
                _Thread.Start();
            }
        }

        /// <summary>
        /// Espera, até o tempo dado, os laços que estão em execução (o serviço já pediu a parada).
        /// </summary>
        public void Parar(int pEsperaMilissegundos)
        {
            // One deadline shared by all threads: with 5000 ms and a first Join taking 4000, the
            // rest share the remaining 1000.
            var _Limite = DateTime.Now.AddMilliseconds(pEsperaMilissegundos);
            foreach (var _Thread in _Threads.ToList())
            {
                var _Restante = _Limite - DateTime.Now;
                if (_Restante > TimeSpan.Zero)
                    _Thread.Join(_Restante);
            }
            // Threads still running after the deadline are no longer tracked.
            _Threads.Clear();
        }
    }
}
