using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Repositorio.Entidades.Repositorios
{
	/// <summary>
	/// Keyed by grupo, empresa, ocorrencia and tipodocumento in that order, so each combination has
	/// at most one row.
	/// </summary>
	[Table("ocorrencia_emailconfiguracao", Schema = "public")]
	public class ocorrencia_emailconfiguracao 
	{
		/// <summary>
		/// None of the four key parts is generated by the database. All must be set before insert,
		/// or 0 is saved.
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
		public int ocorrencia { get; set; }  // numeric(17,0) NOT NULL
		[Key]
		[Column(Order = 3)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int tipodocumento { get; set; }  // numeric(17,0) NOT NULL
		/// <summary>
		/// Required on the DateTime and int fields never fails, since value types always have a
		/// value. Unset ones save as DateTime.MinValue or 0.
		/// </summary>
		[Required(ErrorMessage = "O campo dtinc não foi definido.")]
		public DateTime dtinc { get; set; }  // datetime NOT NULL
		public DateTime? dtalt { get; set; }  // datetime
		[Required(ErrorMessage = "O campo ativoinativo não foi definido.")]
		public int ativoinativo { get; set; }  // numeric(17,0) NOT NULL
		public DateTime? dtinativo { get; set; }  // datetime
		/// <summary>
		/// Required rejects null, empty and whitespace-only strings, so emailassunto, emailconteudo
		/// and emailquery must all hold text.
		/// </summary>
		[Required(ErrorMessage = "O campo emailassunto não foi definido.")]
		public string emailassunto { get; set; }  // text NOT NULL
		[Required(ErrorMessage = "O campo emailconteudo não foi definido.")]
		public string emailconteudo { get; set; }  // text NOT NULL
		[Required(ErrorMessage = "O campo emailenviarremetente não foi definido.")]
		public int emailenviarremetente { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo emailenviardestinatario não foi definido.")]
		public int emailenviardestinatario { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo emailenviarconsignatario não foi definido.")]
		public int emailenviarconsignatario { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo emailenviarredespacho não foi definido.")]
		public int emailenviarredespacho { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo emailenviarpagadorfrete não foi definido.")]
		public int emailenviarpagadorfrete { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo emailenviartomadorfrete não foi definido.")]
		public int emailenviartomadorfrete { get; set; }  // numeric(17,0) NOT NULL
		/// <summary>
		/// The copy fields carry no Required attribute and may be null.
		/// </summary>
		public string emailcopia { get; set; }  // text
		[Required(ErrorMessage = "O campo emailquery não foi definido.")]
		public string emailquery { get; set; }  // text NOT NULL
		public string emailquerycampos { get; set; }  // text
		public string emailcopiaoculta { get; set; }  // text
		public string emailqueryparametro { get; set; }  // text
		[Required(ErrorMessage = "O campo enviarcomprovante não foi definido.")]
		public int enviarcomprovante { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo compactararquivo não foi definido.")]
		public int compactararquivo { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo emailenviaurlanexo não foi definido.")]
		public int emailenviaurlanexo { get; set; }  // numeric(17,0) NOT NULL
	}
}
