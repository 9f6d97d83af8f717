/*
 * Maps a row of public.orgaoexpedidoridentidade to a plain data class. It is keyed by a single int
 * id that the caller must assign, and it holds a required description of up to 100 characters, an
 * int ativo flag and dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Repositorio.Entidades.Repositorios
{
	[Table("orgaoexpedidoridentidade", Schema = "public")]
	public class orgaoexpedidoridentidade 
	{
		[Key]
		[Column(Order = 0)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int id { get; set; }  // numeric(17,0) NOT NULL
		/// <summary>
		/// descricao carries both attributes: null, empty or whitespace fails Required, and more
		/// than 100 characters fails StringLength.
		/// </summary>
		[StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
		[Required(ErrorMessage = "O campo descricao não foi definido.")]
		public string descricao { get; set; }  // character varying(100) NOT NULL
		[Required(ErrorMessage = "O campo ativo não foi definido.")]
		public int ativo { get; set; }  // numeric(17,0) NOT NULL
		public DateTime? dtinativo { get; set; }  // datetime
		[Required(ErrorMessage = "O campo dtinc não foi definido.")]
		public DateTime dtinc { get; set; }  // datetime NOT NULL
		public DateTime? dtalt { get; set; }  // datetime
	}
}
