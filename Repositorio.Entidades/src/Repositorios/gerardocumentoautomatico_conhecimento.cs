/*
 * Maps manutencao.gerardocumentoautomatico_conhecimento with the same eight-part key as the coleta
 * table: sequencia, then grupo through numero, all set by the application. Each row adds only an
 * inclusion date and a situacaocalculo int, and neither carries validation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("gerardocumentoautomatico_conhecimento", Schema = "manutencao")]
    public class gerardocumentoautomatico_conhecimento
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia
        { get; set; }


        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo
        { get; set; }


        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa
        { get; set; }


        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int filial
        { get; set; }


        [Key, Column(Order = 4), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int unidade
        { get; set; }


        [Key, Column(Order = 5), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int diferenciadornumero
        { get; set; }


        [Key, Column(Order = 6), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int serie
        { get; set; }


        [Key, Column(Order = 7), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int numero
        { get; set; }


        /// <summary>
        /// If never assigned, this is saved as DateTime.MinValue.
        /// </summary>
        public DateTime dtinc
        { get; set; }


        /// <summary>
        /// Non-nullable with no Required, so a row saved without setting it stores 0.
        /// </summary>
        public int situacaocalculo
        { get; set; }
    }
}
