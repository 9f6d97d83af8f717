using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Bare status result holding only an erro flag and a mensagem, with no other members.
     /// </summary>
     public class fnc_integracaoxmlemitidoterceiro_log
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }




     }

}
