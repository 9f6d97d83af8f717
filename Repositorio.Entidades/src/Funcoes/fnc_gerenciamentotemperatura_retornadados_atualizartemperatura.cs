/*
 * Returned row with erro and mensagem, a date range, two load flags, placa and numcarga, minimum
 * and maximum temperatures, a seca flag, and free-text observacao, origens and destinos.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     public class fnc_gerenciamentotemperatura_retornadados_atualizartemperatura
     {

        public bool erro { get; set; }

        public string mensagem { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset value reads as DateTime.MinValue. tempminima
        /// and tempmaxima likewise default to 0, while temperaturacet can be null.
        /// </summary>
        public System.DateTime datafinal { get; set; }

        public System.DateTime datainicial { get; set; }

        public bool iniciocarga { get; set; }

        public bool fimcarga { get; set; }

        public string placa { get; set; }

        public string numcarga { get; set; }

        public decimal tempminima { get; set; }

        public decimal tempmaxima { get; set; }

        public System.Nullable<decimal> temperaturacet { get; set; }

        public bool seca { get; set; }

        public string observacao { get; set; }

        public string origens { get; set; }

        public string destinos { get; set; }




     }

}
