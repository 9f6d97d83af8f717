/*
 * Maps the gerenciamentoservico table in the manutencao schema, not public like the other tables
 * here, with one row per codigoservico.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Situação de cada serviço instalado (versão, sistema operacional e última execução).
    /// </summary>
    [Table("gerenciamentoservico", Schema = "manutencao")]
    public class gerenciamentoservico
    {
        /// <summary>
        /// codigoservico is a single-column key that the caller supplies rather than the database.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigoservico { get; set; }

        [StringLength(30, ErrorMessage = "O tamanho máximo são 30 caracteres.")]
        public string versao { get; set; }

        [StringLength(100, ErrorMessage = "O tamanho máximo são 100 caracteres.")]
        public string sistemaoperacional { get; set; }

        /// <summary>
        /// Nullable, so a row can exist with no dtultimaexecucao stored.
        /// </summary>
        public DateTime? dtultimaexecucao { get; set; }
    }
}
