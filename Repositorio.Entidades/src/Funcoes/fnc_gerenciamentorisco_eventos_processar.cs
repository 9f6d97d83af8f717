using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Same members and types as the acaoevento result class in this namespace: erro, mensagem and
     /// exceptioncontext, tipolog defaulting to 0, a nullable long sequenciagr and a nullable int
     /// sequencia.
     /// </summary>
     public class fnc_gerenciamentorisco_eventos_processar
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        public int tipolog { get; set; }

        public System.Nullable<long> sequenciagr { get; set; }

        public System.Nullable<int> sequencia { get; set; }




     }

}
