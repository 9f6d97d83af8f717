using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Status result with erro and mensagem, plus an id held as a nullable int that may stay null.
     /// </summary>
     public class fnc_integracaopneu_tipoveiculopneu_processar_json
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public System.Nullable<int> id { get; set; }




     }

}
