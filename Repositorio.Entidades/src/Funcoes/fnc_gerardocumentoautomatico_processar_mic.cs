/*
 * Minimal result: an erro flag, a mensagem and free-text camposadicionais, with no behaviour.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_gerardocumentoautomatico_processar_mic
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string camposadicionais { get; set; }




     }

}
