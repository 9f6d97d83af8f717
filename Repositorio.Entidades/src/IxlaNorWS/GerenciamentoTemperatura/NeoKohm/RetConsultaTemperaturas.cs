/*
 * One temperature reading for a vehicle: plate, timestamp, unit readings as text, position,
 * equipment, humidity and a first sensor value.
 */
using System;

namespace Repositorio.Entidades.IxlaNorWS.GerenciamentoTemperatura.NeoKohm
{
    public class RetConsultaTemperaturas
    {
        public string placa { get; set; }
        /// <summary>
        /// data is a non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime data { get; set; }
        public string set_point { get; set; }
        public string ar_saida { get; set; }
        public string ar_retorno { get; set; }
        public string ambiente { get; set; }
        public string modo_operacao { get; set; }
        public decimal longitude { get; set; }
        public decimal latitude { get; set; }
        public string equipamento { get; set; }
        /// <summary>
        /// umidade and temperatura_1 are decimals, while set_point, ar_saida, ar_retorno and
        /// ambiente are strings.
        /// </summary>
        public decimal umidade { get; set; }
        public decimal temperatura_1 { get; set; }
        public string sensor_sobressalente { get; set; }

    }
}
