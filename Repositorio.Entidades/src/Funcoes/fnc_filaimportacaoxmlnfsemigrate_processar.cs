/*
 * Result row with an erro flag, a mensagem, a nullable long id and free-text camposadicionais; it
 * has no logic, only auto-properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_filaimportacaoxmlnfsemigrate_processar
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public System.Nullable<long> id { get; set; }

        public string camposadicionais { get; set; }




     }

}
