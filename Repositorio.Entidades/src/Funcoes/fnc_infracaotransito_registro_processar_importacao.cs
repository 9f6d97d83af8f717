/*
 * Bare status result holding only an erro flag and a mensagem, with no other members.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_infracaotransito_registro_processar_importacao
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }




     }

}
