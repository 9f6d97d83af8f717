/*
 * Maps one row of public.rastreadora_configuracao, a settings record keyed by an id the caller
 * assigns and tied to grupo, empresa and idrastreadora. It holds database connection fields, many
 * plain int flags and nullable intervals, and string fields such as token and the idultimoregistro
 * fields. Only five properties carry Required, and no string here has a length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Repositorio.Entidades.Repositorios
{
    [Table("rastreadora_configuracao", Schema = "public")]
    public class rastreadora_configuracao
    {
        /// <summary>
        /// DatabaseGenerated None: the database does not produce id, so the caller sets it before
        /// insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int id { get; set; }

        [Required(ErrorMessage = "O campo idrastreadora não foi definido.")]
        public int idrastreadora { get; set; }

        [Required(ErrorMessage = "O campo grupo não foi definido.")]
        public int grupo { get; set; }

        [Required(ErrorMessage = "O campo empresa não foi definido.")]
        public int empresa { get; set; }

        /// <summary>
        /// As a non-nullable int, this passes Required with any value, including the unset default
        /// 0.
        /// </summary>
        [Required(ErrorMessage = "O campo tiposervidorintegracao não foi definido.")]
        public int tiposervidorintegracao { get; set; }

        public String nomebancodados { get; set; }

        public String hostbancodados { get; set; }

        /// <summary>
        /// Nullable, so a missing port is null rather than 0.
        /// </summary>
        public Nullable<int> portabancodados { get; set; }

        public String usuario { get; set; }

        public String senha { get; set; }

        public String novasenha { get; set; }

        [Required(ErrorMessage = "O campo ativoexecucaoservico não foi definido.")]
        public int ativoexecucaoservico { get; set; }

        /// <summary>
        /// The interval is nullable, but its companion tipointervaloexecucao is a plain int that
        /// reads 0 when unset; the telemetria pair below follows the same pattern.
        /// </summary>
        public Nullable<int> intervaloexecucao { get; set; }

        public String filapositronposicao { get; set; }

        public String filapositronmensagem { get; set; }

        /// <summary>
        /// Int32 is the same type as int, so this is a non-nullable integer that defaults to 0.
        /// </summary>
        public Int32 macroapigeocodebuscarlocalizacao { get; set; }

        public int tipointervaloexecucao { get; set; }

        public int ambienteemissao { get; set; }

        public String separadorretornomensagemrastreadora { get; set; }

        public int integrareventosrastreadora { get; set; }

        public int integraronixspy { get; set; }

        public String idultimoregistrospy { get; set; }

        public int integrartelemetria { get; set; }

        public String idultimoregistrotelemetria { get; set; }

        public int tipointervaloexecucaotelemetria { get; set; }

        public Nullable<int> intervaloexecucaotelemetria { get; set; }

        public int integrarstatusentrega { get; set; }

        public String token { get; set; }

        public String idultimoregistroposicao { get; set; }

        public String idultimoregistromensagem { get; set; }

        /// <summary>
        /// Null when no expiry is stored; otherwise it holds the stored DateTime.
        /// </summary>
        public Nullable<DateTime> dttokenexpira { get; set; }

        public int importarodometro { get; set; }

        public int importardadosauxiliares { get; set; }

        public int tipoconta { get; set; }

        public int integrarstatussaida { get; set; }

        public Nullable<int> ocorrenciastatussaida { get; set; }

        public int integrarposicaoveiculo { get; set; }

        public String versaoconectorbancodados { get; set; }       
    }
}
