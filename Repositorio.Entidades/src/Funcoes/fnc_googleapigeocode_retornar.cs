using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Lookup result with erro, mensagem and exceptioncontext, a nullable int id, and three
     /// strings: chaveapigoogle plus the two endpoint URLs urlgoogleapigeocode and
     /// urlgoogleapidirections.
     /// </summary>
     public class fnc_googleapigeocode_retornar
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public System.Nullable<int> idgoogleapigeocode { get; set; }

        public string chaveapigoogle { get; set; }

        public string urlgoogleapigeocode { get; set; }

        public string urlgoogleapidirections { get; set; }




     }

}
