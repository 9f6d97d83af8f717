/*
 * Maps public.ocorrencia_filaemail_arquivobinario, which pairs an ocorrencia_filaemail id with an
 * arquivobinario id and adds a file name of up to 254 characters. The pair is the key, so each
 * pairing appears once, while either id may repeat across rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Repositorio.Entidades.Repositorios
{
	[Table("ocorrencia_filaemail_arquivobinario", Schema = "public")]
	public class ocorrencia_filaemail_arquivobinario 
	{
		[Key]
		[Column(Order = 0)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public long idocorrencia_filaemail { get; set; }  // bigint NOT NULL
		[Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public long idarquivobinario { get; set; }  // bigint NOT NULL
		[StringLength(254, ErrorMessage = "O tamanho máximo são 254 caracteres.")]
		public string nomearquivo { get; set; }  // character varying(254)
	}
}
