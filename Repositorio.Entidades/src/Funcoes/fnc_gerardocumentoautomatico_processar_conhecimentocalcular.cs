/*
 * Outcome of one processing call: erro and mensagem, a separate mensagemaviso and
 * exceptioncontext, then eight nullable ints from tipodocumento through numero, plus a docpendente
 * flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_gerardocumentoautomatico_processar_conhecimentocalcular
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string mensagemaviso { get; set; }

        public string exceptioncontext { get; set; }

        public System.Nullable<int> tipodocumento { get; set; }

        public System.Nullable<int> grupo { get; set; }

        public System.Nullable<int> empresa { get; set; }

        public System.Nullable<int> filial { get; set; }

        public System.Nullable<int> unidade { get; set; }

        public System.Nullable<int> diferenciadornumero { get; set; }

        public System.Nullable<int> serie { get; set; }

        public System.Nullable<int> numero { get; set; }

        /// <summary>
        /// A non-nullable bool, so it reads as false unless set, and it has no null state.
        /// </summary>
        public bool docpendente { get; set; }




     }

}
