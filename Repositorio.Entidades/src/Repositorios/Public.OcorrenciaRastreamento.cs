/*
 * Maps a row of public.ocorrencia_rastreadora to a plain data class keyed by grupo, empresa,
 * codigo and sequencia together, none of them generated by the database. Most fields are int
 * switches or texts with no behaviour here. cnpjcpfcodigorastreadora, vinculorastreadora, sentido,
 * tipodocumento, tipocontatoemail, textoemail and assuntoemail also appear in
 * ocorrenciarastreamento with the same types and length limits. Validation attributes act only
 * when the object is validated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Repositorio.Entidades.Repositorios
{
	[Table("ocorrencia_rastreadora", Schema = "public")]
	public class ocorrencia_rastreadora 
	{
		/// <summary>
		/// The four key parts are ordered 0 to 3 by Column Order, so a key lookup takes grupo,
		/// empresa, codigo and sequencia in that order. A row with the same four values as an
		/// existing one clashes on insert.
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
		public int codigo { get; set; }  // numeric(17,0) NOT NULL
		[Key]
		[Column(Order = 3)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int sequencia { get; set; }  // numeric(17,0) NOT NULL
		public DateTime? dtinc { get; set; }  // datetime
		public DateTime? dtalt { get; set; }  // datetime
		[StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
		public string cnpjcpfcodigorastreadora { get; set; }  // char(20)
		public int? vinculorastreadora { get; set; }  // numeric(17,0)
		public int? sentido { get; set; }  // numeric(17,0)
		public int? tipodocumento { get; set; }  // numeric(17,0)
		/// <summary>
		/// codigocomando and descricaocomandomacro allow up to 50 characters each; longer values
		/// fail validation with the given message, and null passes.
		/// </summary>
		[StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
		public string codigocomando { get; set; }  // character varying(50)
		[StringLength(50, ErrorMessage = "O tamanho máximo são 50 caracteres.")]
		public string descricaocomandomacro { get; set; }  // character varying(50)
		public int? gerarsaida { get; set; }  // numeric(17,0)
		public int? tipo { get; set; }  // numeric(17,0)
		public string parametros { get; set; }  // text
		public int? ativoinativo { get; set; }  // numeric(17,0)
		public int? tipocontatoemail { get; set; }  // numeric(17,0)
		public string textoemail { get; set; }  // text
		[StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
		public string assuntoemail { get; set; }  // character varying(255)
		/// <summary>
		/// The Required int flags from here down always pass validation, because an unset int is 0;
		/// only the nullable fields, such as integrarpontoafdt, can be left null.
		/// </summary>
		[Required(ErrorMessage = "O campo enviaremailremetente não foi definido.")]
		public int enviaremailremetente { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo enviaremaildestinatario não foi definido.")]
		public int enviaremaildestinatario { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo enviaremailconsignatario não foi definido.")]
		public int enviaremailconsignatario { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo enviaremailredespacho não foi definido.")]
		public int enviaremailredespacho { get; set; }  // numeric(17,0) NOT NULL
		public string enviarcopiaemail { get; set; }  // text
		public string titulomobile { get; set; }  // text
		public DateTime? dtinativo { get; set; }  // datetime
		[Required(ErrorMessage = "O campo gerarchegada não foi definido.")]
		public int gerarchegada { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo tipomanifesto não foi definido.")]
		public int tipomanifesto { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo permitirprocessardocumentosmanifestoencerrado não foi definido.")]
		public int permitirprocessardocumentosmanifestoencerrado { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo processartodosmesmodestinatario não foi definido.")]
		public int processartodosmesmodestinatario { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo atualizarporposicaogeografica não foi definido.")]
		public int atualizarporposicaogeografica { get; set; }  // numeric(17,0) NOT NULL
		/// <summary>
		/// raio is the only decimal field in this class. It may be null regardless of
		/// atualizarporposicaogeografica, which is a Required int and so always holds a value.
		/// </summary>
		public decimal? raio { get; set; }  // numeric(13,3)
		[Required(ErrorMessage = "O campo obrigatorionumerodocumento não foi definido.")]
		public int obrigatorionumerodocumento { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo obrigatorionumeronotafiscal não foi definido.")]
		public int obrigatorionumeronotafiscal { get; set; }  // numeric(17,0) NOT NULL
		[Required(ErrorMessage = "O campo jornadamotorista não foi definido.")]
		public int jornadamotorista { get; set; }  // numeric(17,0) NOT NULL
		public int? integrarpontoafdt { get; set; }  // numeric(17,0)
	}
}
