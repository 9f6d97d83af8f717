/*
 * Maps the public.pracapedagio table, keyed by a long id that the application supplies. It holds
 * descriptive, location and trajectory values, almost all of them nullable. Two members are
 * NotMapped, so the mapper neither reads nor writes them. One of these is a list of
 * pracapedagio_valor rows that calling code must fill itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    ///<summary>
    ///Class that represents the table pracapedagio in the database.
    ///</summary>
    [Table("pracapedagio",Schema="public")]
    public class pracapedagio
    {
        
        /// <summary>
        /// The id is a long, matching the type of idpracapedagio in pracapedagio_valor.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long id { get; set; }
        
        public Nullable<DateTime> dtinc { get; set; }
        
        public Nullable<DateTime> dtalt { get; set; }
        
        public Nullable<int> ativoinativo { get; set; }
        
        public Nullable<DateTime> dtinativo { get; set; }
        
        /// <summary>
        /// Only descricao, pais, uf, cidade and endereco have length caps. The other strings, such
        /// as nomeconcessionaria and poligonoalvo, have no length check.
        /// </summary>
        [StringLength(200, ErrorMessage="O tamanho máximo são 200 caracteres.")]
        public string descricao { get; set; }
        
        public string nomeconcessionaria { get; set; }
        
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string pais { get; set; }
        
        [StringLength(3, ErrorMessage="O tamanho máximo são 3 caracteres.")]
        public string uf { get; set; }
        
        [StringLength(65, ErrorMessage="O tamanho máximo são 65 caracteres.")]
        public string cidade { get; set; }
        
        [StringLength(60, ErrorMessage="O tamanho máximo são 60 caracteres.")]
        public string endereco { get; set; }
        
        public Nullable<int> numero { get; set; }
        
        /// <summary>
        /// Coordinates and raio are nullable decimals. No range is enforced here, so out-of-range
        /// latitude or longitude values pass validation.
        /// </summary>
        public Nullable<decimal> latitude { get; set; }
        
        public Nullable<decimal> longitude { get; set; }
        
        public string poligonoalvo { get; set; }
        
        public Nullable<decimal> raio { get; set; }
        
        public string descricaorodovia { get; set; }
        
        public Nullable<decimal> kmlocalizacao { get; set; }
        
        public string observacao { get; set; }
        
        public Nullable<long> idtrajetobinario { get; set; }
        
        public Nullable<int> propriedadetrajetobinario { get; set; }
        
        /// <summary>
        /// This member is NotMapped, so it never reaches the table and is lost on a reload unless
        /// code sets it again.
        /// </summary>
        [NotMapped]
        public Nullable<int> propriedadetrajetobinario_id { get; set; }
        
        public Nullable<int> sentidounico { get; set; }
        
        public Nullable<int> situacao { get; set; }
        
        public Nullable<decimal> latitudeentrada { get; set; }
        
        public Nullable<decimal> longitudeentrada { get; set; }
        
        public Nullable<decimal> latitudesaida { get; set; }
        
        public Nullable<decimal> longitudesaida { get; set; }
        
        /// <summary>
        /// idpracapedagio is a nullable long stored on this row itself. It is separate from the key
        /// id.
        /// </summary>
        public Nullable<long> idpracapedagio { get; set; }
        
        public Nullable<decimal> latitudeorigem { get; set; }
        
        public Nullable<decimal> longitudeorigem { get; set; }
        
        public Nullable<decimal> latitudedestino { get; set; }
        
        public Nullable<decimal> longitudedestino { get; set; }
        
        public string poligonotrajeto { get; set; }
    
        /// <summary>
        /// This list is NotMapped, so the mapper will not load or save the related value rows
        /// through it. It stays null until code assigns it.
        /// </summary>
        [NotMapped]
        public List<pracapedagio_valor> pRacaPedagioValor_idpRacaPedagio { get; set; }
    }
}
