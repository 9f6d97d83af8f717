/*
 * Maps public.tipodocumento onto an Entity Framework entity keyed by a caller-assigned codigo.
 * Each row carries descriptive, fiscal and e-mail template text along with integer flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization.Json;

namespace Repositorio.Entidades.Repositorios
{
    [Table(name: "tipodocumento", Schema = "public")]
    public class tipodocumento
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigo { get; set; }
        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string descricao { get; set; }
        public DateTime? dtinc { get; set; }
        public DateTime? dtalt { get; set; }
        public int? classificacao { get; set; }
        public string identificacaolivrofiscal { get; set; }
        /// <summary>
        /// The non-nullable int flags (ativoinativo, utilizacontabilizacao, reinf_docvalidonfs,
        /// importacaoemissaoterceiro) are mapped as NOT NULL without Required attributes. An unset
        /// flag is saved as 0, whereas classificacao is nullable and may remain null.
        /// </summary>
        public int ativoinativo { get; set; }
        public string tabelaprincipal { get; set; }
        public int utilizacontabilizacao { get; set; }
        public int reinf_docvalidonfs { get; set; }
        public string emailconteudopadrao { get; set; }
        public string sigla { get; set; }
        public string nomedocumentopdf { get; set; }
        public string nomedocumentoxml { get; set; }
        public string nomedocumentoxmlcancelamento { get; set; }
        public string emailassuntopadrao { get; set; }
        public string ocorrenciaemailquery { get; set; }
        public string ocorrenciaemailconteudopadrao { get; set; }
        public string ocorrenciaemailassuntopadrao { get; set; }
        public int importacaoemissaoterceiro { get; set; }
    }
}
