using System.Collections.Generic;

namespace Repositorio.Entidades.TaltaRix.ProcessarQuery
{
    public class retQueryRequest
    {
        /// <summary>
        /// False = Sem nenhum erro, True= Apresentou algum erro.
        /// </summary>
        public bool erro { get; set; }

        public string mensagem { get; set; }

        /// <summary>
        /// Intervalo, em horas, até a próxima verificação.
        /// </summary>
        public int intervaloverificaquerypendente { get; set; }

        /// <summary>
        /// Each entry is one query to run. The interval above is in hours: 2 means 7,200,000 ms for
        /// a timer.
        /// </summary>
        public List<retQueryRequestQueryListRequest> querylistrequest { get; set; }
    }
}
