/*
 * Maps the public.pracapedagio_valor table. Each row, keyed by an id the application supplies,
 * holds one set of nullable decimal amounts that apply from dtvigencia, optionally tied to a
 * pracapedagio through idpracapedagio.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table pracapedagio_valor in the database.
    ///</summary>
    [Table("pracapedagio_valor",Schema="public")]
    public class pracapedagio_valor
    {
        
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        
        /// <summary>
        /// idpracapedagio has the same long type as pracapedagio.id, so a value taken from one fits
        /// the other.
        /// </summary>
        public Nullable<long> idpracapedagio { get; set; }
        
        /// <summary>
        /// This member is NotMapped: it lives only in memory and is not written to the table.
        /// </summary>
        [NotMapped]
        public Nullable<long> idpRacaPedagio_id { get; set; }
        
        public Nullable<DateTime> dtinc { get; set; }
        
        public Nullable<DateTime> dtalt { get; set; }
        
        /// <summary>
        /// dtvigencia is nullable, and no member here orders the rows or picks one among several
        /// rows for the same idpracapedagio.
        /// </summary>
        public Nullable<DateTime> dtvigencia { get; set; }
        
        public string observacao { get; set; }
        
        /// <summary>
        /// All the amounts are nullable decimals with no range checks. A missing amount stays null
        /// rather than 0, so code that sums them must handle null.
        /// </summary>
        public Nullable<decimal> valorpedagioeixo { get; set; }
        
        public Nullable<decimal> valorpedagioveiculo2eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculo3eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculo4eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga2eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga3eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga4eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga5eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga6eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga7eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga8eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga9eixos { get; set; }
        
        public Nullable<decimal> valorpedagioveiculocarga10eixos { get; set; }
        
        public Nullable<decimal> valorpedagiomoto { get; set; }
    }
}
