/*
 * Payload for updating a temperature-monitored load. It carries the estimated window, vehicle
 * plate, load number, temperature limits, dry-load flag, a note, and lists of origins and
 * destinations ordered by their seq fields. It has every field of EnvioTemperatura plus the two
 * manual start and finish commands. The Description attributes are metadata only and change no
 * value.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Repositorio.Entidades.IxlaNorWS.GerenciamentoTemperatura.NeoKohm
{
    public class AtualizarTemperatura
    {
        [Description("Fim estimado")] 
        public string data_final { get; set; }

		[Description("Início estimado")]
        public string data_inicial { get; set; }

		[Description("Comando para iniciar uma carga manual")]
        public bool inicio_carga { get; set; }

		[Description("Comando para finalizar uma carga manual")]
        public bool fim_carga { get; set; }

		[Description("Placa do veículo")] 
        public string placa { get; set; }

		[Description("Nome ou número da carga")]
        public string numcarga { get; set; }

		/// <summary>
		/// tempminima and tempmaxima are non-nullable, so an unset value reads 0; only
		/// temperatura_cet can be null.
		/// </summary>
		[Description("Temperatura mínima")]
        public decimal tempminima { get; set; }

		[Description("Temperatura máxima")]
        public decimal tempmaxima { get; set; }

		[Description("Temperatura ideal")]
        public decimal? temperatura_cet { get; set; }

		[Description("Carga secas não têm temperaturas monitoradas")]
        public bool seca { get; set; }

		[Description("Observação")]
        public string observacao { get; set; }
        
        public List<Origem> origens { get; set; }

        public List<Destino> destinos { get; set; }
    }
}
