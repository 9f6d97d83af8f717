/*
 * One destination stop of a load: unit id, coordinates, name, municipality, arrival date as text,
 * and its place in the stop order.
 */
using System.ComponentModel;

namespace Repositorio.Entidades.IxlaNorWS.GerenciamentoTemperatura.NeoKohm
{
    public class Destino
    {
		[Description("ID unidade destino")]
        public string id_destino { get; set; }

		/// <summary>
		/// The coordinates are non-nullable decimals, so a destination without them reads as 0, 0.
		/// </summary>
		[Description("Latitude destino")]
        public decimal latdestino { get; set; }

		[Description("Longitude destino")]
        public decimal longdestino { get; set; }

		[Description("Nome do destino")]
        public string descdestino { get; set; }

		[Description("Municipio do destino")]
        public string municipio { get; set; }

		[Description("Data final da carga")]
        public string chegadadestino { get; set; }

		/// <summary>
		/// seq defaults to 0 when unset.
		/// </summary>
		[Description("Ordem do destino")]
        public int seq { get; set; }
    }
}
