/*
 * Entity Framework mapping of public.aboutjetclass, holding installation settings: system version
 * parts, the homologation or production flag, web service URLs with their keys, and the
 * pending-query check interval.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Configuração geral da instalação (tabela de uma só linha).
    /// </summary>
    [Table("aboutjetclass", Schema = "public")]
    public class aboutjetclass
    {
        /// <summary>
        /// The application supplies id; DatabaseGeneratedOption.None stops the database from
        /// generating it.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int id { get; set; }

        /// <summary>
        /// Validation rejects values longer than 20 characters with this message; the two fields
        /// below follow the same rule.
        /// </summary>
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string versaosistema { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string releasesistema { get; set; }

        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string subreleasesistema { get; set; }

        /// <summary>
        /// 1 = Base de homologação, 2 = Base de produção.
        /// </summary>
        [Required(ErrorMessage = "O campo basehomologacao não foi definido.")]
        public int basehomologacao { get; set; }

        /// <summary>
        /// The URL and key fields here are capped at 255 characters.
        /// </summary>
        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string urlwsimpressao { get; set; }

        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string lcpmanager_url { get; set; }

        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string lcpmanager_integrationkey { get; set; }

        [StringLength(255, ErrorMessage = "O tamanho máximo são 255 caracteres.")]
        public string urlwspraxiointegra { get; set; }

        /// <summary>
        /// The token has no length limit, unlike the URL stored above it.
        /// </summary>
        public string tokenpraxiointegra { get; set; }

        /// <summary>
        /// Nullable, so a row can have no client id.
        /// </summary>
        public int? idclientepraxiointegra { get; set; }

        /// <summary>
        /// Intervalo, em horas, entre as verificações de query pendente.
        /// </summary>
        [Required(ErrorMessage = "O campo intervaloverificaquerypendente não foi definido.")]
        public int intervaloverificaquerypendente { get; set; }

        /// <summary>
        /// Nullable, so no date is stored until a value is assigned.
        /// </summary>
        public DateTime? dtconsultapraxiointegralicenca { get; set; }
    }
}
