/*
 * Reply to a temperature update, with the same shape as RetEnvioTemperatura: title, status text,
 * error detail, numeric code, load id and load name.
 */
using System.ComponentModel;

namespace Repositorio.Entidades.IxlaNorWS.GerenciamentoTemperatura.NeoKohm
{
    public class RetAtualizarTemperatura
    {
		[Description("Titulo")]
        public string title { get; set; }

		/// <summary>
		/// status is text and codigo is an int, and both carry the same description.
		/// </summary>
		[Description("Resposta HTTP")]
        public string status { get; set; }

		[Description("Detalhe do erro")]
        public string detail { get; set; }

		[Description("Resposta HTTP")]
        public int codigo { get; set; }

		[Description("ID da carga")]
        public int id { get; set; }

		[Description("Nome da carga")]
        public string numcarga { get; set; }
    }
}
