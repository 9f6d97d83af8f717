/*
 * Maps one row of public.ocorrencia_filaemail to a plain data class describing an e-mail:
 * recipient, reply address, subject, body, copy lists, a status, a send log and flags. It also
 * holds the fields of the document and manifest the e-mail refers to. A single long id is the key
 * and is not generated by the database. ocorrencia_filaemail_arquivobinario carries a long
 * idocorrencia_filaemail of the same type as this id, but no navigation property links the two
 * classes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Repositorio.Entidades.Repositorios
{
	[Table("ocorrencia_filaemail", Schema = "public")]
	public class ocorrencia_filaemail 
	{
		/// <summary>
		/// id is the only key, and with DatabaseGeneratedOption.None an insert sends whatever id
		/// holds. A new instance left at 0 would be stored with id 0, and a second such insert
		/// would clash.
		/// </summary>
		[Key]
		[Column(Order = 0)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public long id { get; set; }  // bigint NOT NULL
		/// <summary>
		/// dtinc is a non-nullable DateTime, so Required always passes; an unset value is
		/// DateTime.MinValue (year 1), not the current time.
		/// </summary>
		[Required(ErrorMessage = "O campo dtinc não foi definido.")]
		public DateTime dtinc { get; set; }  // datetime NOT NULL
		public DateTime? dtalt { get; set; }  // datetime
		/// <summary>
		/// The Required int fields in this class can never fail validation because an int always
		/// has a value; 0 is what an unset one holds.
		/// </summary>
		[Required(ErrorMessage = "O campo tipodocumentoorigem não foi definido.")]
		public int tipodocumentoorigem { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo grupodocumentoorigem não foi definido.")]
		public int grupodocumentoorigem { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo empresadocumentoorigem não foi definido.")]
		public int empresadocumentoorigem { get; set; }  // numeric(17,0) NOT NULL
		public int? filialdocumentoorigem { get; set; }  // numeric(17,0)
		public int? unidadedocumentoorigem { get; set; }  // numeric(17,0)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigoemissordocumentoorigem { get; set; }  // char(20)
		public DateTime? dtemissaodocumentoorigem { get; set; }  // datetime
		public int? diferenciadornumerodocumentoorigem { get; set; }  // numeric(17,0)
		public int? seriedocumentoorigem { get; set; }  // numeric(17,0)
		[Required(ErrorMessage = "O campo numerosequenciadocumentoorigem não foi definido.")]
		public int numerosequenciadocumentoorigem { get; set; }  // numeric(17,0) NOT NULL
		public int? filialdigitadodocumentoorigem { get; set; }  // numeric(17,0)
		public int? unidadedigitadodocumentoorigem { get; set; }  // numeric(17,0)
		public int? sequenciadocumentoorigem { get; set; }  // numeric(17,0)
		[Required(ErrorMessage = "O campo situacaoemail não foi definido.")]
		public int situacaoemail { get; set; }  // numeric(17,0) NOT NULL
		public DateTime? dtgeracao { get; set; }  // datetime
		public Nullable<System.Int64> idexportacaoarquivo { get; set; }  // bigint
		/// <summary>
		/// emaildestinatario is the only string here marked Required. Validation therefore rejects
		/// null and, by default, an empty or whitespace-only string for it, while every other
		/// string may stay null.
		/// </summary>
		[Required(ErrorMessage = "O campo emaildestinatario não foi definido.")]
		public string emaildestinatario { get; set; }  // text NOT NULL
		public string emailretorno { get; set; }  // text
		public string emailassunto { get; set; }  // text
		public string emailconteudo { get; set; }  // text
		public string emailtipo { get; set; }  // text - texto ou html
		public string emailcopiaoculta { get; set; }  // text
		public string emailcopia { get; set; }  // text
		public int? emailfinalidadeenvio { get; set; }  // numeric(17,0)
		public int? emailenviaurlanexo { get; set; }  // numeric(17,0)
		[Required(ErrorMessage = "O campo ocorrencia não foi definido.")]
		public int ocorrencia { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo grupo não foi definido.")]
		public int grupo { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo empresa não foi definido.")]
		public int empresa { get; set; }  // numeric(17,0) NOT NULL
		/// <summary>
		/// sequenciarastreamento has the same type as the sequencia key part of
		/// ocorrenciarastreamento, and grupo and empresa match that class's other key parts. Still,
		/// the class declares no navigation property between them.
		/// </summary>
		public int? sequenciarastreamento { get; set; }  // numeric(17,0)
		public int? grupomanifesto { get; set; }  // numeric(17,0)
		public int? empresamanifesto { get; set; }  // numeric(17,0)
		public int? filialmanifesto { get; set; }  // numeric(17,0)
		public int? unidademanifesto { get; set; }  // numeric(17,0)
		public int? diferenciadornumeromanifesto { get; set; }  // numeric(17,0)
		public int? seriemanifesto { get; set; }  // numeric(17,0)
		public int? numerosequenciamanifesto { get; set; }  // numeric(17,0)
		public DateTime? dtocorrencia { get; set; }  // datetime
		public int? numeronotafiscaldocumentoorigem { get; set; }  // numeric(17,0)
		/// <summary>
		/// Each of these six party identifiers is limited to 20 characters by StringLength, which
		/// is checked only on validation; null passes.
		/// </summary>
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigoremetente { get; set; }  // char(20)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigodestinatario { get; set; }  // char(20)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigoconsignatario { get; set; }  // char(20)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigoredespacho { get; set; }  // char(20)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigopagadorfrete { get; set; }  // char(20)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigotomadorservico { get; set; }  // char(20)
		public string logenvio { get; set; }  // text
		[Required(ErrorMessage = "O campo enviarcomprovante não foi definido.")]
		public int enviarcomprovante { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo compactararquivo não foi definido.")]
		public int compactararquivo { get; set; }  // numeric(17,0) NOT NULL

		/// <summary>
		/// The explicit empty constructor stands in for the implicit one; keep a parameterless
		/// constructor if others are added, so instances can still be created with new() or by
		/// reflection.
		/// </summary>
		public ocorrencia_filaemail()
		{
		}
	}
}
