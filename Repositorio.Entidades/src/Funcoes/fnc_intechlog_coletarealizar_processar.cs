using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Status result of three auto-properties, Erro, Mensagem and ExceptionContext, with nothing
     /// else.
     /// </summary>
     public class fnc_intechlog_coletarealizar_processar
     {

				public bool Erro { get; set; }

				public string Mensagem { get; set; }

				public string ExceptionContext { get; set; }




     }

}
