/*
 * Holds only an error flag and a message for one processing result.
 */
using System.ComponentModel.DataAnnotations;

namespace Repositorio.Entidades.Funcoes
{
    public class fnc_xmlimportacaoautomaticawms_processar
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
    }
}
