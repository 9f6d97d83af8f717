/*
 * One origin stop of a load: unit id, coordinates, name, municipality, start and expected arrival
 * dates as text, and its order.
 */
using System.ComponentModel;

namespace Repositorio.Entidades.IxlaNorWS.GerenciamentoTemperatura.NeoKohm
{
    public class Origem
    {
		[Description("ID unidade origem")]
        public string id_origem { get; set; }

		[Description("Latitude origem")]
        public decimal latorigem { get; set; }

		[Description("Longitude origem")]
        public decimal longorigem { get; set; }

		[Description("Nome da origem")]
        public string descorigem { get; set; }

		[Description("Município da origem")]
        public string municipio { get; set; }

		/// <summary>
		/// There are two date strings here, prevorigem and chegadaorigem, where Destino has only
		/// chegadadestino.
		/// </summary>
		[Description("Data inicial da carga")]
        public string prevorigem { get; set; }

		[Description("Previsão de chegada")]
        public string chegadaorigem { get; set; }

		[Description("Ordem da origem")]
        public int seq { get; set; }
    }
}
