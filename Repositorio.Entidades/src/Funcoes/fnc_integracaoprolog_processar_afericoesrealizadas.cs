using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Outcome record: erro and mensagem, a tipolog int defaulting to 0, exceptioncontext,
     /// nullable grupo and empresa, numerofogo as a string, and a nullable int sequencia.
     /// </summary>
     public class fnc_integracaoprolog_processar_afericoesrealizadas
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public int tipolog { get; set; }

        public string exceptioncontext { get; set; }

        public System.Nullable<int> grupo { get; set; }

        public System.Nullable<int> empresa { get; set; }

        public string numerofogo { get; set; }

        public System.Nullable<int> sequencia { get; set; }




     }

}
