/*
 * Maps one row of public.ocorrenciarastreamento to a plain data class with no behaviour of its
 * own. A row is identified by grupo, empresa and sequencia together. Every other column may be
 * left null in the class except emailenviado. Length limits and required checks are data
 * annotations that act only when the object is validated, not when a property is set, so code that
 * assigns values must still keep within them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Repositorio.Entidades.Repositorios
{
	[Table("ocorrenciarastreamento", Schema = "public")]
	public class ocorrenciarastreamento 
	{
		/// <summary>
		/// grupo, empresa and sequencia form the composite key in the given Order, so key lookups
		/// such as Entity Framework's Find take them in that order. DatabaseGeneratedOption.None
		/// means the database supplies no value, so the caller must set all three before an insert,
		/// and a repeated triple clashes with the existing row.
		/// </summary>
		[Key]
		[Column(Order = 0)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int grupo { get; set; }  // numeric(17,0) NOT NULL
		[Key]
		[Column(Order = 1)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int empresa { get; set; }  // numeric(17,0) NOT NULL
		[Key]
		[Column(Order = 2)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int sequencia { get; set; }  // numeric(17,0) NOT NULL
		public DateTime? dtinc { get; set; }  // datetime
		public DateTime? dtalt { get; set; }  // datetime
		public DateTime? dtenvio { get; set; }  // datetime
		public DateTime? dtrecebimento { get; set; }  // datetime
		public int? tipodocumento { get; set; }  // numeric(17,0)
		public int? filialdocumento { get; set; }  // numeric(17,0)
		public int? unidadedocumento { get; set; }  // numeric(17,0)
		/// <summary>
		/// Validation fails with the Portuguese message once the string is longer than 20
		/// characters; null passes, because StringLength does not check null.
		/// </summary>
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigoemissordocumento { get; set; }  // char(20)
		public DateTime? dtemissaodocumento { get; set; }  // datetime
		public int? diferenciadornumerosequenciadocumento { get; set; }  // numeric(17,0)
		public int? seriedocumento { get; set; }  // numeric(17,0)
		public int? numerosequenciadocumento { get; set; }  // numeric(17,0)
		public int? filialdigitadodocumento { get; set; }  // numeric(17,0)
		public int? unidadedigitadodocumento { get; set; }  // numeric(17,0)
		public int? sequenciaocorrenciadocumento { get; set; }  // numeric(17,0)
		public int? sentido { get; set; }  // numeric(17,0)
		[StringLength(7, ErrorMessage = "O tamanho máximo são 7 caracteres.")]
		public string veiculo { get; set; }  // char(7)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigorastreadora { get; set; }  // char(20)
		public int? vinculorastreadora { get; set; }  // numeric(17,0)
		public int? ocorrenciarastreadora { get; set; }  // numeric(17,0)
		public int? sequenciaocorrenciarastreadora { get; set; }  // numeric(17,0)
		public string idregistrorastreamento { get; set; }  // character varying
		public int? situacao { get; set; }  // numeric(17,0)
		public string parametroenvio { get; set; }  // text
		public string parametrorecebimento { get; set; }  // text
		[StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
		public string paisposicaoveiculo { get; set; }  // character varying(3)
		[StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
		public string ufposicaoveiculo { get; set; }  // character varying(3)
		[StringLength(65, ErrorMessage = "O tamanho máximo são 65 caracteres.")]
		public string cidadeposicaoveiculo { get; set; }  // character varying(65)
		/// <summary>
		/// Latitude and longitude are decimal? rather than double, so they keep the exact stored
		/// digits; each can be null on its own, so readers must check both.
		/// </summary>
		public decimal? latitudeposicaoveiculo { get; set; }  // numeric(17,7)
		public decimal? longitudeposicaoveiculo { get; set; }  // numeric(17,7)
		public string complementoposicaoveiculo { get; set; }  // text
		public string observacao { get; set; }  // text
		public int? grupodocumento { get; set; }  // numeric(17,0)
		public int? empresadocumento { get; set; }  // numeric(17,0)
		public int? numeronotafiscaldocumento { get; set; }  // numeric(17,0)
		/// <summary>
		/// emailenviado is a non-nullable int, so it always holds a value and the Required check
		/// cannot fail; a new instance carries 0 unless the caller sets it.
		/// </summary>
		[Required(ErrorMessage = "O campo emailenviado não foi definido.")]
		public int emailenviado { get; set; }  // numeric(17,0) NOT NULL
		public int? tipocontatoemail { get; set; }  // numeric(17,0)
		public string textoemail { get; set; }  // text
		[StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
		public string assuntoemail { get; set; }  // character varying(255)
		public string emailsdestinatarios { get; set; }  // text
		public int? ocorrenciainclusao { get; set; }  // numeric(17,0)
		public int? odometro { get; set; }  // numeric(17,0)
		public int? distanciapercorrida { get; set; }  // numeric(17,0)
		public int? velocidade { get; set; }  // numeric(17,0)
		public int? velocidademedia { get; set; }  // numeric(17,0)
		public int? quantidadelitroscombustivel { get; set; }  // numeric(17,0)
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string motorista { get; set; }  // character varying(20)
		/// <summary>
		/// Nullable&lt;System.Int64&gt; is the same type as long?, so these two columns take the
		/// full 64-bit range, unlike the int columns above.
		/// </summary>
		public Nullable<System.Int64> sequencialogemailenviado { get; set; }  // bigint
		public Nullable<System.Int64> idexportacaoarquivo { get; set; }  // bigint

		/// <summary>
		/// This constructor does nothing; keep it if another constructor is added, since the
		/// implicit parameterless one would then disappear, and new() or reflection-based creation
		/// needs it.
		/// </summary>
		public ocorrenciarastreamento()
		{
		}
	}
}
