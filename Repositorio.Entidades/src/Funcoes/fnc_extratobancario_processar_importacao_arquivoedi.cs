/*
 * Holds the outcome of one import run: an erro flag with a mensagem, two nullable long ids, two
 * nullable counters and free-text camposAdicionais.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_extratobancario_processar_importacao_arquivoedi
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public System.Nullable<long> id { get; set; }

        public System.Nullable<long> idArquivoEdiImportado { get; set; }

        /// <summary>
        /// Both counters are nullable, so a null count is distinct from a count of zero.
        /// </summary>
        public System.Nullable<int> countArquivoInserido { get; set; }

        public System.Nullable<int> countArquivoErros { get; set; }

        public string camposAdicionais { get; set; }




     }

}
