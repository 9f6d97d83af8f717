/*
 * Outcome of one call: erro, mensagem and exceptioncontext, then seven nullable ints from grupo
 * through numero, each of which may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_importarpedidocyvelor_processar
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        public string exceptioncontext { get; set; }

        /// <summary>
        /// There is no tipodocumento here, unlike the conhecimentocalcular result, which otherwise
        /// carries the same numeric fields.
        /// </summary>
        public System.Nullable<int> grupo { get; set; }

        public System.Nullable<int> empresa { get; set; }

        public System.Nullable<int> filial { get; set; }

        public System.Nullable<int> unidade { get; set; }

        public System.Nullable<int> diferenciadornumero { get; set; }

        public System.Nullable<int> serie { get; set; }

        public System.Nullable<int> numero { get; set; }




     }

}
