/*
 * Reports an erro flag and mensagem, an optional 64-bit sequencia and camposadicionais as one
 * string; erro reads false until set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
    public class fnc_gerardocumentoautomatico_log_processar
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public long? sequencia { get; set; }
        public string camposadicionais { get; set; }

    }
}
