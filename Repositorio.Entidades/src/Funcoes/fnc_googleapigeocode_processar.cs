using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Status result of a processing call: erro, mensagem, exceptioncontext and a nullable long
     /// idgoogleapigeocodelog that may stay null.
     /// </summary>
     public class fnc_googleapigeocode_processar
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public System.Nullable<long> idgoogleapigeocodelog { get; set; }




     }

}
